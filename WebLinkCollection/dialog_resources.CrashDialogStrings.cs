namespace WebLinkCollection
{
    /// <summary>
    /// The texts of the crash-report dialog (CriticalErrorForm), read from dialog_resources.resx like
    /// the pictures; a name the .resx does not hold gives null.
    /// </summary>
    public partial class dialog_resources
    {
        public static string hsap_os_version
        {
            get { return ResourceManager.GetString("hsap_os_version", resourceCulture); }
        }

        public static string hsap_action_send
        {
            get { return ResourceManager.GetString("hsap_action_send", resourceCulture); }
        }

        public static string hsap_providing_to_developers
        {
            get { return ResourceManager.GetString("hsap_providing_to_developers", resourceCulture); }
        }

        public static string hsap_bug_adress
        {
            get { return ResourceManager.GetString("hsap_bug_adress", resourceCulture); }
        }

        public static string hsap_answer_verify
        {
            get { return ResourceManager.GetString("hsap_answer_verify", resourceCulture); }
        }

        public static string hsap_title_error
        {
            get { return ResourceManager.GetString("hsap_title_error", resourceCulture); }
        }

        public static string hsap_url_for_error_send_1
        {
            get { return ResourceManager.GetString("hsap_url_for_error_send_1", resourceCulture); }
        }

        public static string app_name
        {
            get { return ResourceManager.GetString("app_name", resourceCulture); }
        }

        public static string hsap_url_mail_with_error_info_1
        {
            get { return ResourceManager.GetString("hsap_url_mail_with_error_info_1", resourceCulture); }
        }
    }
}
