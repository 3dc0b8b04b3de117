/*
 * Loads an XML file into one document and returns the non-empty inner text of a child node under a
 * given XPath. Every failure becomes an ApplicationException. LoadXml must succeed before
 * GetNodeString is called.
 */
using System;
using System.Xml;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Manages resources in XML
	/// </summary>
	public class EmXMLResourceManager
	{
		private XmlDocument xdocReader;

		public EmXMLResourceManager()
		{
			xdocReader = new XmlDocument();
			// With no resolver, the document does not fetch external resources that the file
			// refers to while loading.
			xdocReader.XmlResolver = null;
		}

		public void LoadXml(string strXmlFileName)
		{
			try
			{
				xdocReader.Load(strXmlFileName);
			}
			catch(Exception e)
			{
				throw new ApplicationException("Load Xml : Load failed", e);
			}
			
			if(xdocReader == null)
			{
				string strException = string.Format("XMLDocument object is null");
				throw new ApplicationException(strException);
			}
		}

		public void GetNodeString(string strNodePath, 
								  string strNode, 
								  out string strReturn)
		{
			strReturn = "";
			string strFullPath = "";

			// get full path to target node
			if(xdocReader.SelectNodes(strNodePath).Count > 0)
				strFullPath = strNodePath + "/" + strNode;

			// get inner text
			try
			{
				// A missing node yields null here, so InnerText throws, and the catch rethrows
				// keeping only the original message.
				strReturn = xdocReader.SelectSingleNode(strFullPath).InnerText;
			}
			catch(Exception e)
			{
				throw new ApplicationException(e.Message);
			}

			// check result
			if(strReturn == "")
			{
				string strException = string.Format("Node return value is null.");
				throw new ApplicationException(strException);
			}
		}
	}
}
