/*
 * Wraps a native certificate-security transformer behind a managed PdfTransformer subclass. It
 * tracks whether this object owns the native pointer and reports the native object's size to the
 * GC as memory pressure, adding it at construction and removing it on Dispose. EncryptionAlgorithm
 * and Permission are read and written straight through native calls, which are followed by a
 * pending-exception check that rethrows native errors. The owner and user certificates, by
 * contrast, are plain managed properties. Static helpers load certificates from files.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace DordeRo.Pdf.Transformers
{
	internal class CertificateSecurityTransformer : PdfTransformer
	{
		private HandleRef swigCPtr;
		private bool swigCMemOwnDerived;
		private int nativeSize;

		/// <summary>
		/// The base receives the upcast pointer, while this object keeps the derived pointer and
		/// its own ownership flag. Memory pressure is added only for a non-null pointer with a
		/// positive reported size, and that same nativeSize is removed in Dispose.
		/// </summary>
		internal CertificateSecurityTransformer(IntPtr cPtr, bool cMemoryOwn, bool calcMemSize = true)
			: base(DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_SWIGSmartPtrUpcast(cPtr), true, false)
		{
			swigCMemOwnDerived = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
			if (IntPtr.Zero != cPtr && calcMemSize)
			{
				if ((nativeSize = GetMemorySize()) > 0)
					GC.AddMemoryPressure(nativeSize);
			}
		}

		internal static HandleRef getCPtr(CertificateSecurityTransformer obj)
		{
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Under a lock, the native object is deleted only if owned, and the flag is cleared first
		/// so a second Dispose cannot delete it again. The handle is zeroed, and memory pressure is
		/// removed once, with nativeSize reset to 0.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			lock (this)
			{
				if (swigCPtr.Handle != IntPtr.Zero)
				{
					if (swigCMemOwnDerived)
					{
						swigCMemOwnDerived = false;
						DordeRoNativePINVOKE.delete_DordeRo_Pdf_Transformers_CertificateSecurityTransformer(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
				if (nativeSize > 0)
				{
					GC.RemoveMemoryPressure(nativeSize);
					nativeSize = 0;
				}
			}
		}

		public CertificateSecurityTransformer()
			: this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_CertificateSecurityTransformer__SWIG_0(), true, true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public CertificateSecurityTransformer(EncryptionAlgorithm algorithm)
			: this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_CertificateSecurityTransformer__SWIG_1((int)algorithm), true, true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		public CertificateSecurityTransformer(EncryptionAlgorithm algorithm, AccessPermissions permission)
			: this(DordeRoNativePINVOKE.new_DordeRo_Pdf_Transformers_CertificateSecurityTransformer__SWIG_2((int)algorithm, (int)permission), true, true)
		{
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Returns null when the native cast yields no object. Otherwise the new wrapper owns the
		/// returned pointer.
		/// </summary>
		internal static CertificateSecurityTransformer DynamicCast(PdfTransformer value)
		{
			IntPtr cPtr = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_DynamicCast(PdfTransformer.getCPtr(value));
			CertificateSecurityTransformer ret = (cPtr == IntPtr.Zero) ? null : new CertificateSecurityTransformer(cPtr, true, true);
			if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
				throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Enum values cross the native boundary as their int values in both directions.
		/// </summary>
		public EncryptionAlgorithm EncryptionAlgorithm
		{
			get
			{
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_EncryptionAlgorithm_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return (EncryptionAlgorithm)ret;
			}
			set
			{
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_EncryptionAlgorithm_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		public AccessPermissions Permission
		{
			get
			{
				int ret = DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_Permission_get(swigCPtr);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
				return (AccessPermissions)ret;
			}
			set
			{
				DordeRoNativePINVOKE.DordeRo_Pdf_Transformers_CertificateSecurityTransformer_Permission_set(swigCPtr, (int)value);
				if (DordeRoNativePINVOKE.SWIGPendingException.Pending)
					throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
			}
		}

		/// <summary>
		/// The certificate constructors start with an empty user list. The other constructors leave
		/// UserCertificates null.
		/// </summary>
		public CertificateSecurityTransformer(X509Certificate2 ownerCertificate, EncryptionAlgorithm algorithm) : this(algorithm)
		{
			UserCertificates = new List<X509Certificate2>();
			OwnerCertificate = ownerCertificate;
		}

		public CertificateSecurityTransformer(X509Certificate2 ownerCertificate, EncryptionAlgorithm algorithm, AccessPermissions permission) : this(algorithm, permission)
		{
			UserCertificates = new List<X509Certificate2>();
			OwnerCertificate = ownerCertificate;
		}

		/// <summary>
		/// No native call in this class reads these certificates; they live only on the managed
		/// side.
		/// </summary>
		public X509Certificate2 OwnerCertificate { get; set; }

		public IList<X509Certificate2> UserCertificates { get; set; }

		/// <summary>
		/// Does nothing while UserCertificates is null, which is the case after the constructors
		/// that take no certificate.
		/// </summary>
		public void ClearUserCertificates()
		{
			if (UserCertificates != null)
				UserCertificates.Clear();
		}

		/// <summary>
		/// Creates the list when it is null and returns this, so calls can be chained.
		/// </summary>
		public CertificateSecurityTransformer AddUserCertificate(X509Certificate2 userCertificate)
		{
			if (UserCertificates == null)
				UserCertificates = new List<X509Certificate2>();
			UserCertificates.Add(userCertificate);
			return this;
		}

		/// <summary>
		/// Opens the file with the given password. A certificate without a private key is rejected
		/// with InvalidOperationException.
		/// </summary>
		public static X509Certificate2 LoadOwnerCertificate(string pathToCertificateFile, string password)
		{
			var certificate = new X509Certificate2(pathToCertificateFile, password);
			if (!certificate.HasPrivateKey) throw new InvalidOperationException();
			return certificate;
		}

		/// <summary>
		/// No private key is required here, unlike LoadOwnerCertificate.
		/// </summary>
		public static X509Certificate2 LoadUserCertificate(string pathToCertificateFile)
		{
			return new X509Certificate2(pathToCertificateFile);
		}
	}
}
