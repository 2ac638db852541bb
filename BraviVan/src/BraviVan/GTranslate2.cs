/*
 * Runs interface text through the host translator under one fixed plug-in ID with an empty
 * argument list, and applies it to a form by replacing each control's Text with its translation,
 * descending through nested containers.
 */
using System;
using System.Windows.Forms;
using ansurCore;

namespace BraviVan
{
    class GTranslate2
    {
        private const string PLUGIN_ID = "ProSim 8 Mini";
        /// <summary>
        /// Created once, when the class is first used, and shared by every call.
        /// </summary>
        public static GTranslate Translator = new GTranslateClass();

        public static string Translate(string strName)
        {
            try
            {
                string pluginID = PLUGIN_ID;
                object[] oTranslate = new object[] { };
                // The ID is copied into a local because a const cannot be passed by ref. If the
                // translator throws, the caller gets the original text back.
                string strRet = Translator.Translate(ref pluginID, ref strName, ref oTranslate);
                return strRet;
            }
            catch (Exception ex) { return strName; }
        }

        public static void TranslateCtrls(Control.ControlCollection ccCollection)
        {
            try
            {
                // Only TabControl, GroupBox and Panel children are walked (TabPage derives from
                // Panel, so tab pages count); controls inside other containers keep their text. An
                // exception here skips the remaining siblings, but a nested call catches its own.
                foreach (Control ctrl in ccCollection)
                {
                    ctrl.Text = GTranslate2.Translate(ctrl.Text);

                    if (ctrl is TabControl)
                    {
                        TranslateCtrls(ctrl.Controls);
                    }
                    if (ctrl is GroupBox)
                    {
                        TranslateCtrls(ctrl.Controls);
                    }
                    if (ctrl is Panel)
                    {
                        TranslateCtrls(ctrl.Controls);
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
