/*
 * Forwards help and about requests to the BveTool.HelpComponent form with a null owner; the
 * one-argument ShowAbout uses the license variant.
 */
using System;
using System.Windows.Forms;

namespace BveTool.CustomForm
{
    public static class HelpComponent
    {
        public static void ShowHelp(String url)
        {
            BveTool.HelpComponent.ShowHelp(null, url);
        }

        public static void ShowAbout()
        {
            BveTool.HelpComponent.ShowAbout(null);
        }

        public static void ShowAbout(String license)
        {
            BveTool.HelpComponent.ShowAboutWithLicense(null, license);
        }
    }
}
