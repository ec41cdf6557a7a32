/*
 * Holds the wizard's settings as one flat set of string fields, one per option, with no logic of
 * its own. Form2 keeps at least two of these, m_ConfigData and m_OutputConfigData, and
 * CreateConfiguration carries Licensing from the first to the second.
 */
namespace Wizard1
{
	/// <summary>
	/// Summary description for ConfigData.
	/// </summary>
	public struct ConfigData
	{
		/// <summary>
		/// Being a struct, a fresh ConfigData has every field null rather than empty, which is why
		/// readers such as CreateConfiguration test for both null and "".
		/// </summary>
		public string Domain;
		public string AdsPath;
		public string Azure;
		public string AzureObjectIDFile;
		public string ProvisioningPackage;
		public string GCC;
		public string ForceJoin;
		public string NoJoin;
		public string NoDefault;
		public string Delete;
		public string Disable;
		public string Unjoin;
		public string Workgroup;
		public string DomainAdmin;
		public string DomainPwd;
		public string LocalAdmin;
		public string LocalPwd;
		public string Key;
		public string Silent;
		public string NoMigrate;
		public string NoReboot;
		public string RemoveAdmins;
		public string MachineLookupFile;
		public string Log;
		public string RunAs;
		public string Hash;
		public string All;
		public string OldDomain;
		public string UserLookupFile;
		public string Exclude;
		public string Persist;
		public string NoGUI;
		public string ServicePath;
		public string RenameProfileFolder;
		public string ProtocolPriority;
		public string CopyProfile;
		public string DeepScan;
		public string VPN;
		public string DefaultUserPwd;
		public string SkipOnExistingProfile;
		public string SkipOnDisabledAccount;
		public string DC;
		public string FailOnMachineNameNotFound;
		public string SetsIDHistory;
		public string OldDomainAdmin;
		public string OldDomainPwd;
		public string ZeroConfigExchange;
		public string RunScriptPerUser;
		public string RunAsSystem;
        public string ExchPRF;
        public string ExchServerName;
        public string ForceRoamingOption;
        public string SkipOnNoUserLookup;
        public string AppxUpdateAsync;
        public string UseExistingComputerAccount;
        public string MigratePasswords;
        public string System;
        public string ExistingTenant;
		/// <summary>
		/// When this is null or empty in m_ConfigData, CreateConfiguration calls
		/// GetLicenseStringFromConfigFile instead of copying it into m_OutputConfigData.
		/// </summary>
		public string Licensing;
	}
}
