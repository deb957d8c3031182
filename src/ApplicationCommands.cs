/*
 * Holds one shared, static, read-only Elegant.Ui.Command for each ribbon action, 28 in all, each
 * created once when the class is first used. Every command is built from a string identical to its
 * field name, so code can refer to a command by field while a button finds it by name. The class
 * keeps no other state and needs no order of calls.
 */
namespace ElteZo
{
	/// <summary>
	///     The ribbon's commands: a ribbon button executes the one named by its CommandName.
	/// </summary>
	public static class ApplicationCommands
	{
		/// <summary>
		/// The constructor's string is the name a button's CommandName has to match. Renaming the
		/// field alone leaves existing buttons working, but changing the string without also
		/// changing those buttons disconnects them.
		/// </summary>
		public static readonly Elegant.Ui.Command NewReservation = new Elegant.Ui.Command("NewReservation");
		public static readonly Elegant.Ui.Command PeopleContacts = new Elegant.Ui.Command("PeopleContacts");
		public static readonly Elegant.Ui.Command PrintCalendar = new Elegant.Ui.Command("PrintCalendar");
		public static readonly Elegant.Ui.Command SearchPerson = new Elegant.Ui.Command("SearchPerson");
		public static readonly Elegant.Ui.Command SearchReservation = new Elegant.Ui.Command("SearchReservation");
		public static readonly Elegant.Ui.Command TravelAgentsAndCompanies = new Elegant.Ui.Command("TravelAgentsAndCompanies");
		public static readonly Elegant.Ui.Command Website = new Elegant.Ui.Command("Website");
		public static readonly Elegant.Ui.Command ChangeViewNormal = new Elegant.Ui.Command("ChangeViewNormal");
		public static readonly Elegant.Ui.Command ChangeView = new Elegant.Ui.Command("ChangeView");
		public static readonly Elegant.Ui.Command AddEmployees = new Elegant.Ui.Command("AddEmployees");
		public static readonly Elegant.Ui.Command CRSSettings = new Elegant.Ui.Command("CRSSettings");
		/// <summary>
		/// These four commands are declared like the rest. Nothing here gives them a meaning beyond
		/// their names.
		/// </summary>
		public static readonly Elegant.Ui.Command ButtonBlack = new Elegant.Ui.Command("ButtonBlack");
		public static readonly Elegant.Ui.Command ButtonBlue = new Elegant.Ui.Command("ButtonBlue");
		public static readonly Elegant.Ui.Command ButtonSilver = new Elegant.Ui.Command("ButtonSilver");
		public static readonly Elegant.Ui.Command ButtonSystem = new Elegant.Ui.Command("ButtonSystem");
		public static readonly Elegant.Ui.Command Other = new Elegant.Ui.Command("Other");
		public static readonly Elegant.Ui.Command Rooms = new Elegant.Ui.Command("Rooms");
		public static readonly Elegant.Ui.Command CanRes = new Elegant.Ui.Command("CanRes");
		public static readonly Elegant.Ui.Command UnAlloc = new Elegant.Ui.Command("UnAlloc");
		public static readonly Elegant.Ui.Command Synchronise = new Elegant.Ui.Command("Synchronise");
		public static readonly Elegant.Ui.Command SynchroniseStatus = new Elegant.Ui.Command("SynchroniseStatus");
		public static readonly Elegant.Ui.Command Allocations = new Elegant.Ui.Command("Allocations");
		/// <summary>
		/// The name keeps its _Click suffix in the string as well, so a button's CommandName must
		/// include that suffix to reach this command.
		/// </summary>
		public static readonly Elegant.Ui.Command InternetRealTime_Click = new Elegant.Ui.Command("InternetRealTime_Click");
		public static readonly Elegant.Ui.Command AccRates = new Elegant.Ui.Command("AccRates");
		public static readonly Elegant.Ui.Command Packages = new Elegant.Ui.Command("Packages");
		public static readonly Elegant.Ui.Command BookVenue = new Elegant.Ui.Command("BookVenue");
		public static readonly Elegant.Ui.Command Waitlist = new Elegant.Ui.Command("Waitlist");
		public static readonly Elegant.Ui.Command GuestSurveys = new Elegant.Ui.Command("GuestSurveys");
	}
}
