/*
 * Holds a fixed set of named display strings, one string property per message, plus the
 * AvailableLanguages and SelectedLanguage values. Every value starts as null. AddString fills them
 * by key: it finds the public property whose name matches the key, ignoring case. Any new public
 * string property therefore becomes reachable through AddString without further code, and renaming
 * a property changes the key that sets it.
 */
using DORLALIA.Services.Foundation.Base.Users;
using System;
using T4TS;
using System.Reflection;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class TabletLoginLanguageStrings
    {
        /// <summary>
        /// The field names differ in casing from their properties (all_username backs
        /// All_UserName). AddString never looks at fields, so the key must match the property name,
        /// compared case-insensitively.
        /// </summary>
        private string all_username;
        private string all_password;
        private string all_login;
        private string login_mustEnterUsernamePassword;
        private string all_invalidUsernameOrPassword;
        private string all_error;
        private string all_ok;
        private string availableLanguages;
        private string selectedLanguage;
        private string all_success;
        private string all_initialized;
        private string login_SaveUserForTouchID;
        private string login_NeverPromptAgain;
        private string login_UpdateTouchIDUser;
        private string login_LoginWithTouchID;
        private string all_Yes;
        private string all_No;

        public string All_No
        {
            get { return all_No; }
            set { all_No = value; }
        }
        public string All_Yes
        {
            get { return all_Yes; }
            set { all_Yes = value; }
        }
        
        public string Login_LoginWithTouchID
        {
            get { return login_LoginWithTouchID; }
            set { login_LoginWithTouchID = value; }
        }
        public string Login_UpdateTouchIDUser
        {
            get { return login_UpdateTouchIDUser; }
            set { login_UpdateTouchIDUser = value; }
        }
        public string Login_NeverPromptAgain
        {
            get { return login_NeverPromptAgain; }
            set { login_NeverPromptAgain = value; }
        }
        public string Login_SaveUserForTouchID
        {
            get { return login_SaveUserForTouchID; }
            set { login_SaveUserForTouchID = value; }
        }
        /// <summary>
        /// Reached through AddString with a key such as "all_username" or "ALL_USERNAME", because
        /// only the property name All_UserName is compared.
        /// </summary>
        public string All_UserName
        {
            get { return all_username; }
            set { all_username = value; }
        }
        public string All_Password
        {
            get { return all_password; }
            set { all_password = value; }
        }
        public string All_LogIn
        {
            get { return all_login; }
            set { all_login = value; }
        }
        public string Login_MustEnterUsernamePassword
        {
            get { return login_mustEnterUsernamePassword; }
            set { login_mustEnterUsernamePassword = value; }
        }
        public string All_InvalidUserNameOrPassword
        {
            get { return all_invalidUsernameOrPassword; }
            set { all_invalidUsernameOrPassword = value; }
        }
        public string All_Error
        {
            get { return all_error; }
            set { all_error = value; }
        }
        public string All_OK
        {
            get { return all_ok; }
            set { all_ok = value; }
        }
        /// <summary>
        /// A plain string like the others. Whatever text is passed under the key
        /// "availablelanguages" is stored as given, with no parsing.
        /// </summary>
        public string AvailableLanguages
        {
            get { return availableLanguages; }
            set { availableLanguages = value; }
        }
        public string SelectedLanguage
        {
            get { return selectedLanguage; }
            set { selectedLanguage = value; }
        }
        public string All_Success
        {
            get { return all_success; }
            set { all_success = value; }
        }
        public string All_Initialized
        {
            get { return all_initialized; }
            set { all_initialized = value; }
        }
        /// <summary>
        /// An auto-property with no named backing field. Because it is public, AddString can still
        /// set it through the key "login_loginwithazure" in any casing.
        /// </summary>
        public string Login_LoginWithAzure { get; set; }

        /// <summary>
        /// Sets the property whose name matches the given key, ignoring letter case. For example,
        /// "all_ok", "ALL_OK" and "All_OK" all set All_OK. A key that matches no public instance
        /// property is silently ignored. A null name throws a NullReferenceException when
        /// ToUpperInvariant is called on it.
        /// </summary>
        public void AddString(string name, string value)
        {
            // Only public instance properties are searched. A key that matches a private field
            // name but no property, or one that names a non-string property, does not land in a
            // field; a mismatched type would fail inside SetValue.
            PropertyInfo[] properties = typeof(TabletLoginLanguageStrings).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // The loop does not stop at the first match. Keys are compared after ToUpperInvariant,
            // so two names differing only in case would both be set.
            foreach (PropertyInfo property in properties)
                if (property.Name.ToUpperInvariant() == name.ToUpperInvariant())
                    property.SetValue(this, value, null);
        }
        }
}
