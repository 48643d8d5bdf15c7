using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using System.Xml.Xsl;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System;
using System.IO;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Extract
{
	/// <summary>
	/// Base for the dataset extractors; each subclass only names the embedded stylesheet that
	/// selects its part.
	/// </summary>
	public abstract class DatasetStreamFilter
	{
		/// <summary>
		/// Resource name of the stylesheet, looked up among the embedded resources of the calling
		/// assembly.
		/// </summary>
		protected abstract string FilterStylesheet { get; }

		/// <summary>
		/// Filters specific parts of a dataset for any reader
		/// </summary>
		/// <param name="snapshot">Snapshot of the dataset</param>
		/// <returns>Stream containing the filtered part of the dataset</returns>
		public Stream Filter(Stream snapshot)
		{
			if (snapshot == null)
				throw new ArgumentNullException();

			return Filter(snapshot, null);
		}

		/// <summary>
		/// Filters specific parts of a dataset for any reader
		/// </summary>
		/// <param name="snapshot">Snapshot of the dataset</param>
		/// <param name="xslArgs">Arguments for the xsl transformation</param>
		/// <returns>Stream containing the filtered part of the dataset</returns>
		public Stream Filter(Stream snapshot, XsltArgumentList xslArgs)
		{
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			
			// Rewinds first, so a snapshot already read by an earlier filter is transformed from
			// its start; the stream must be seekable.
			snapshot.Seek(0, SeekOrigin.Begin);
			Stream xslt = EmbeddedResourceLoader.LoadResourceFromCalling(FilterStylesheet);
			Stream ret = null;
			try
			{
				ret = XmlFileTransformer.TransformStream(snapshot, xslt, xslArgs);
			}
			finally
			{
				if (xslt != null)
				{
					xslt.Close();
				}
			}
			return ret;
		}
	}
}
