// The engine's part: wakes the manager as a scene load does, then presses a button a line.
using System;
using System.Reflection;
using Brarorix.Top.Common.PrivacyPolicy;

var manager = new PrivacyPolicyManager();
typeof(PrivacyPolicyManager).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
string line;
while ((line = Console.ReadLine()) != null) {
    switch (line) {
        case "policy": manager.ShowPrivatePolicyClicked(); break;
        case "accept": manager.AcceptButtonClicked(); break;
        case "close": manager.CloseButtonClicked(); break;
        default: Console.WriteLine("Buttons: policy, accept, close"); break;
    }
}
