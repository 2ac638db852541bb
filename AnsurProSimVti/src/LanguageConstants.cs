/*
 * Holds translation keys whose text starts with a number and '::'; the timer message carries %%1
 * and %%2 markers.
 */
namespace AnsurProSimVti
{
    class LanguageConstants
    {
        #region Language Constants

        public const string LIDG_MESSAGE_TIMER = "21001:: stops in %%1 second%%2. ";
        public const string LIDG_MESSAGE = "21002::Clicking on 'Stop' button will stop this test";

        #endregion Language Constants
    }

}
