/*
 * Fixed English texts for the UI. Code reads them as constants, and XAML reads them by field name
 * through TranslateExtension, so renaming a field also changes the key that XAML uses. Error texts
 * written by the server are not kept here; they arrive as the Response message.
 */
namespace MyVote.App.Helpers
{
    public static class Languages
    {
        /// <summary>
        /// Label of the only button on each alert shown through BaseViewModel.Alert.
        /// </summary>
        public const string Accept = "Accept";
        public const string AlreadyVote = "Your vote";
        public const string Birthdate = "Birthdate";
        public const string City = "City";
        public const string CityTitle = "City";
        /// <summary>
        /// Shown by registration when Password and Confirm differ.
        /// </summary>
        public const string ConfirmError = "The passwords differ.";
        public const string ConfirmPassword = "Confirm";
        public const string ConfirmPasswordPlaceHolder = "Password again";
        /// <summary>
        /// Title for success alerts; failures use Error.
        /// </summary>
        public const string Confirmation = "Confirmation";
        public const string Country = "Country";
        public const string CurrentPassword = "Current password";
        public const string CountryTitle = "Country";
        public const string Email = "Email";
        public const string EmailPlaceHolder = "Your email";
        /// <summary>
        /// Default title of Alert, used for every failed API call.
        /// </summary>
        public const string Error = "Error";
        public const string EventFinished = "Event finished";
        public const string Events = "Events";
        public const string FirstName = "First name";
        public const string FirstNamePlaceHolder = "Your first name";
        public const string Gender = "Gender";
        public const string GenderTitle = "Gender";
        public const string LastName = "Last name";
        public const string LastNamePlaceHolder = "Your last name";
        public const string Login = "Login";
        /// <summary>
        /// Checked on the phone by both login and registration, so an empty field sends nothing.
        /// </summary>
        public const string LoginError = "Enter email and password.";
        public const string ModifyPassword = "Modify password";
        public const string ModifyUser = "Modify user";
        public const string NameError = "Enter your names.";
        public const string NewPassword = "New password";
        public const string No = "No";
        public const string Occupation = "Occupation";
        public const string OccupationPlaceHolder = "Your occupation";
        public const string Password = "Password";
        public const string PasswordModified = "Password modified.";
        public const string PasswordPlaceHolder = "Your password";
        public const string Phone = "Phone";
        public const string ProfileSaved = "Profile saved.";
        public const string PhonePlaceHolder = "Your phone";
        public const string Register = "Register";
        public const string Save = "Save";
        public const string Statrum = "Stratum";
        public const string StratumPlaceHolder = "Stratum";
        public const string UserRegistered = "You are registered.";
        /// <summary>
        /// Tests expect the vote prompt to read as this text, a space, the name and a question
        /// mark, e.g. "Vote for Ana?".
        /// </summary>
        public const string VoteQuestion = "Vote for";
        public const string VoteRegistered = "Vote registered.";
        public const string Yes = "Yes";
    }
}
