// Stand-in for the framework type Transport.ServiceInterface.PackageTransporter: see README.md, "Stand-ins".
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Agilent.B1500.Transport.ServiceInterface
{
	/// <summary>
	/// Carries one package (an XML document, e.g. a test definition .xtd file) between a file
	/// and a library. The content is read at once, so the file is not held open.
	/// </summary>
	public class PackageTransporter : System.IDisposable
	{
		#region Fields

		private XDocument document;

		#endregion

		#region Constructors

		/// <summary>Opens the package file at <paramref name="path"/>.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="TransportFunctionException">The file cannot be read or is no XML package.</exception>
		public PackageTransporter(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			try
			{
				this.document = XDocument.Load(path);
			}
			catch (Exception e)
			{
				if (e is IOException || e is XmlException || e is UnauthorizedAccessException || e is NotSupportedException || e is ArgumentException)
				{
					throw new TransportFunctionException("The file \"" + Path.GetFileName(path) + "\" is no readable package: " + e.Message, e);
				}
				throw;
			}
			if (this.document.Root == null)
			{
				throw new TransportFunctionException("The file \"" + Path.GetFileName(path) + "\" is an empty package.", null);
			}
		}

		/// <summary>Creates a transporter over a package in memory (a copy of <paramref name="document"/> is kept).</summary>
		public PackageTransporter(XDocument document)
		{
			if (document == null)
			{
				throw new ArgumentNullException("document");
			}
			this.document = new XDocument(document);
		}

		#endregion

		#region Properties

		/// <summary>The package content.</summary>
		/// <exception cref="ObjectDisposedException">The transporter was disposed.</exception>
		public XDocument Document
		{
			get
			{
				if (this.document == null)
				{
					throw new ObjectDisposedException(this.GetType().Name);
				}
				return this.document;
			}
		}

		#endregion

		#region Methods

		/// <summary>Writes the package to a file (replacing it).</summary>
		/// <exception cref="TransportFunctionException">The file cannot be written.</exception>
		public void StoreTo(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			XDocument content = this.Document;
			try
			{
				content.Save(path);
			}
			catch (Exception e)
			{
				if (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException || e is ArgumentException)
				{
					throw new TransportFunctionException("The package could not be written to \"" + path + "\": " + e.Message, e);
				}
				throw;
			}
		}

		/// <summary>Releases the content.</summary>
		public void Dispose()
		{
			this.document = null;
		}

		#endregion
	}
}
