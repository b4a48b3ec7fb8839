/*
 * Shows a privacy policy screen only until the user accepts it, then sends them to the configured
 * menu scene. Acceptance is kept as a PlayerPrefs int flag under a serialized key. Awake reads the
 * flag on every launch, and the accept handler writes it before loading the scene. Closing without
 * accepting backgrounds the app on newer Android and quits it on older versions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Brarorix.Top.Common.PrivacyPolicy {
    public class PrivacyPolicyManager : MonoBehaviour {
    
        #region Fields
        [SerializeField]
        private string privacyPolicyAcceptedKey = "PrivacyPolicyAcceptedKey";
        [SerializeField]
        private string mainSceneName = "Menu";
        [SerializeField]
        private string policyLink = "https://studio.example/privacy-policy/";
        #endregion

        #region Unity Event Functions

        /// <summary>
        /// Awake loads the menu once the policy has been accepted; until then the policy screen
        /// stays.
        /// </summary>
        private void Awake () {
            // A missing key reads as not accepted, so a first launch stays on the policy screen.
            if (PrivacyPolicyPrefs.GetBool(privacyPolicyAcceptedKey))
                LoadMainScene();
        }

        #endregion

        #region Public Functions

        public void ShowPrivatePolicyClicked () {
            Application.OpenURL(policyLink);
        }

        public void AcceptButtonClicked () {
            // The flag is set before the scene changes, so later launches skip the screen in
            // Awake.
            PrivacyPolicyPrefs.SetBool(privacyPolicyAcceptedKey, true);
            LoadMainScene();
        }

        public void CloseButtonClicked () {
            int sdkVersion = 0;
            using (AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION"))
                sdkVersion = version.GetStatic<int>("SDK_INT");
            // At API level 26 or above, the task is moved to the background instead of quitting.
            if (sdkVersion >= 26) {
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    activity.Call<bool>("moveTaskToBack", true);
            } else {
                Application.Quit();
            }
        }

        #endregion

        #region Private Functions

        private void LoadMainScene () {
            SceneManager.LoadScene(mainSceneName);
        }

        #endregion

        #region Prefs

        static class PrivacyPolicyPrefs {

            #region Public Static Functions

            public static void SetBool(string key, bool state) {
                PlayerPrefs.SetInt(key, state ? 1 : 0);
            }

            public static bool GetBool(string key) {
                // PlayerPrefs.GetInt returns 0 for an absent key, so only a stored 1 counts as
                // true.
                return PlayerPrefs.GetInt(key) == 1;
            }

            #endregion
        }
        #endregion
    }
}
