/*
 * Exposes the native licensing engine to managed callers as a set of static calls. Most methods
 * run Installer.Initialize(null) first, call the native function, then rethrow any exception the
 * native side left pending, so native failures surface as managed exceptions. Validate sits on top
 * of WebValidate and turns its string result or its exception message into a LicenseState value
 * instead of throwing. The cloud-import, temporary-license, Clear, machine-ID and
 * RequiresCloudImport calls skip Initialize and go straight to the native side.
 */
using System;
using System.IO;

namespace DordeRo
{
	public static class License
	{
		/// <summary>
		/// Nothing is cached, so every read runs initialization and a fresh native query.
		/// </summary>
		public static DordeRo.Plumbing.LicenseType Type {
			get {
				return GetType();
			}
		}

		/// <summary>
		/// Initialization runs before the query so the native side is set up; the native integer is
		/// cast straight to the enum with no range check.
		/// </summary>
		private static DordeRo.Plumbing.LicenseType GetType() {
			DordeRo.Configuration.Installer.Initialize(null);
			return (DordeRo.Plumbing.LicenseType)DordeRoNativePINVOKE.DordeRo_License_GetType();
		}

		public static DordeRo.Plumbing.LicensePermissions Permissions {
			get {
				return GetPermissions();
			}
		}

		/// <summary>
		/// Same pattern as GetType: the native integer becomes the permissions enum without
		/// validation.
		/// </summary>
		private static DordeRo.Plumbing.LicensePermissions GetPermissions() {
			DordeRo.Configuration.Installer.Initialize(null);
			return (DordeRo.Plumbing.LicensePermissions)DordeRoNativePINVOKE.DordeRo_License_GetPermissions();
		}

		public static bool FreeOk() {
			DordeRo.Configuration.Installer.Initialize(null);
			return DordeRoNativePINVOKE.DordeRo_License_FreeOk();
		}

		/// <summary>
		/// Runs the same native query as FreeOk but skips Installer.Initialize, so it relies on
		/// initialization having already happened.
		/// </summary>
		internal static bool intFreeOk() {
			return DordeRoNativePINVOKE.DordeRo_License_FreeOk();
		}

        public static bool ToolsOk() {
			DordeRo.Configuration.Installer.Initialize(null);
			bool ret = DordeRoNativePINVOKE.DordeRo_License_ToolsOk();
			// The native call cannot throw across the boundary, so it records an error that is
			// checked and rethrown here; without this check a native failure would go unnoticed
			// and ret would be returned.
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static bool ProfessionalOk() {
			DordeRo.Configuration.Installer.Initialize(null);
			bool ret = DordeRoNativePINVOKE.DordeRo_License_ProfessionalOk();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static bool ProfessionalOcrOk() {
			DordeRo.Configuration.Installer.Initialize(null);
			bool ret = DordeRoNativePINVOKE.DordeRo_License_ProfessionalOcrOk();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static bool DistributionOk() {
			DordeRo.Configuration.Installer.Initialize(null);
			bool ret = DordeRoNativePINVOKE.DordeRo_License_DistributionOk();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

        /// <summary>
        /// The flags value is passed as its integer form and the answer comes entirely from the
        /// native side.
        /// </summary>
        public static bool Allows(DordeRo.Plumbing.LicensePermissions permissions) {
			DordeRo.Configuration.Installer.Initialize(null);
			bool ret = DordeRoNativePINVOKE.DordeRo_License_Allows((int)permissions);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static void Import(string name, string email, string organization, string code) {
			DordeRo.Configuration.Installer.Initialize(null);
			DordeRoNativePINVOKE.DordeRo_License_Import__SWIG_0(name, email, organization, code);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Same as the four-argument Import, plus applicationCode, which is passed through to a
		/// separate native overload.
		/// </summary>
		public static void Import(string name, string email, string organization, string code, string applicationCode) {
			DordeRo.Configuration.Installer.Initialize(null);
			DordeRoNativePINVOKE.DordeRo_License_Import__SWIG_1(name, email, organization, code, applicationCode);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Reads the whole reader as one XML string and hands it to Import(string); the reader is
		/// not closed here, so the caller still owns it.
		/// </summary>
		public static void Import(StreamReader stream) {
			Import(stream.ReadToEnd());
		}

		public static void Import(string xml) {
			DordeRo.Configuration.Installer.Initialize(null);
			DordeRoNativePINVOKE.DordeRo_License_Import__SWIG_2(xml);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Never throws: every outcome, including failures, maps to a LicenseState, and newXml is
		/// written only in the Generated case.
		/// </summary>
		public static DordeRo.Plumbing.LicenseState Validate(string xml, ref string newXml) {
			try {
				string generatedXml = WebValidate(xml);
				// A null or empty reply means the license was accepted as is, so newXml keeps
				// whatever value the caller passed in.
				if (String.IsNullOrEmpty(generatedXml)) {
					return DordeRo.Plumbing.LicenseState.Valid;
				} else {
					newXml = generatedXml;
					return DordeRo.Plumbing.LicenseState.Generated;
				}
			} catch (FrameworkException ex) {
				// Only these exact message strings get their own state; for example RawMessage
				// "LicenseExpired" yields Expired, while any other message yields WebCallFailure.
				if (ex.RawMessage == "InvalidLicense") {
					return DordeRo.Plumbing.LicenseState.Invalid;
				} else if (ex.RawMessage == "LicenseExpired") {
					return DordeRo.Plumbing.LicenseState.Expired;
				} else if (ex.RawMessage == "WebValidateDenied" || ex.RawMessage == "CloudImportDenied") {
					return DordeRo.Plumbing.LicenseState.Denied;
				} else {
					return DordeRo.Plumbing.LicenseState.WebCallFailure;
				}
			} catch (System.Exception) {
				return DordeRo.Plumbing.LicenseState.WebCallFailure;
			}
		}

		public static string WebValidate(string xml) {
			DordeRo.Configuration.Installer.Initialize(null);
			string ret = DordeRoNativePINVOKE.DordeRo_License_WebValidate__SWIG_0(xml);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static string WebValidate(string name, string email, string organization, string code) {
			DordeRo.Configuration.Installer.Initialize(null);
			string ret = DordeRoNativePINVOKE.DordeRo_License_WebValidate__SWIG_1(name, email, organization, code);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Unlike Import, the CloudImport overloads do not call Installer.Initialize before the
		/// native call.
		/// </summary>
		public static void CloudImport(string xml) {
			DordeRoNativePINVOKE.DordeRo_License_CloudImport__SWIG_0(xml);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public static void CloudImport(string name, string email, string organization, string code) {
			DordeRoNativePINVOKE.DordeRo_License_CloudImport__SWIG_1(name, email, organization, code);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public static void CloudImport(string name, string email, string organization, string code, string applicationCode) {
			DordeRoNativePINVOKE.DordeRo_License_CloudImport__SWIG_2(name, email, organization, code, applicationCode);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Returns the native license as a string; LoadTemporaryLicense takes a string in the same
		/// parameter shape.
		/// </summary>
		public static string GetTemporaryLicense() {
			string ret = DordeRoNativePINVOKE.DordeRo_License_GetTemporaryLicense();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static void LoadTemporaryLicense(string license) {
			DordeRoNativePINVOKE.DordeRo_License_LoadTemporaryLicense(license);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Any native failure during the clear is rethrown as a managed exception.
		/// </summary>
		public static void Clear() {
			DordeRoNativePINVOKE.DordeRo_License_Clear();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public static string GetUniqueMachineID() {
			string ret = DordeRoNativePINVOKE.DordeRo_License_GetUniqueMachineID();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public static bool RequiresCloudImport() {
			bool ret = DordeRoNativePINVOKE.DordeRo_License_RequiresCloudImport();
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}
    }
}
