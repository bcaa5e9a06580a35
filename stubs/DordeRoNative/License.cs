// Stand-in for the native engine (libDordeRoNative): its licence entry points. The engine has no
// licence and accepts none: Type is Invalid, Permissions None, every check false, and importing,
// loading or validating a licence fails with the engine's InvalidLicense error.
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
  internal static int DordeRo_License_GetType() => 0;        // LicenseType.Invalid
  internal static int DordeRo_License_GetPermissions() => 0; // LicensePermissions.None
  internal static bool DordeRo_License_Allows(int p0) => false;
  internal static bool DordeRo_License_FreeOk() => false;
  internal static bool DordeRo_License_ToolsOk() => false;
  internal static bool DordeRo_License_ProfessionalOk() => false;
  internal static bool DordeRo_License_ProfessionalOcrOk() => false;
  internal static bool DordeRo_License_DistributionOk() => false;
  internal static bool DordeRo_License_RequiresCloudImport() => false;
  internal static void DordeRo_License_Import__SWIG_0(string p0, string p1, string p2, string p3) => S.NoLicence();
  internal static void DordeRo_License_Import__SWIG_1(string p0, string p1, string p2, string p3, string p4) => S.NoLicence();
  internal static void DordeRo_License_Import__SWIG_2(string p0) => S.NoLicence();
  internal static void DordeRo_License_CloudImport__SWIG_0(string p0) => S.NoLicence();
  internal static void DordeRo_License_CloudImport__SWIG_1(string p0, string p1, string p2, string p3) => S.NoLicence();
  internal static void DordeRo_License_CloudImport__SWIG_2(string p0, string p1, string p2, string p3, string p4) => S.NoLicence();
  internal static string DordeRo_License_WebValidate__SWIG_0(string p0) { S.NoLicence(); return null; }
  internal static string DordeRo_License_WebValidate__SWIG_1(string p0, string p1, string p2, string p3) { S.NoLicence(); return null; }
  internal static void DordeRo_License_LoadTemporaryLicense(string p0) => S.NoLicence();
  internal static string DordeRo_License_GetTemporaryLicense() => null;
  internal static void DordeRo_License_Clear() { }
  internal static string DordeRo_License_GetUniqueMachineID() => System.Environment.MachineName;
}
