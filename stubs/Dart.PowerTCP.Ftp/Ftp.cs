/*
 * Stand-in for the commercial Dart.PowerTCP.Ftp library, which no package registry serves.
 * It holds only the members that BDXFtp/src/basic.cs calls, and does the work through the
 * framework's System.Net.FtpWebRequest. FtpWebRequest keeps no session, so this class keeps the
 * current remote folder itself and every request logs in again. Every refused reply throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Dart.PowerTCP.Ftp
{
	/// <summary>
	/// Carries out FTP calls through FtpWebRequest and keeps the current remote folder in the
	/// folder field. GetDirectory logs in by listing the root. Invoke lists a target folder before
	/// moving there, and Resolve turns relative paths and ".." into absolute ones against that
	/// folder. ReadFolder parses long-listing lines and marks an entry as a directory when its line
	/// starts with 'd'. Masks become anchored regular expressions in which * matches any run of
	/// characters and ? matches one, so "*.txt" matches "a.txt" but not "a.txt.bak". Request puts
	/// %2F before each path so that the server reads it from the root rather than from the login
	/// folder.
	/// </summary>
	public enum FileType { Ascii, Binary }
	public enum FtpCommand { ChangeDirectory }
	public enum EntryType { File, Directory }
	public enum FtpFileStatus { Success, DeleteSuccess, Failed }

	public class Connection
	{
		public string Charset = "";
	}

	public class ListEntry
	{
		public string Name;
		public EntryType Type;
	}

	public class Listing : IEnumerable
	{
		internal List<ListEntry> entries = new List<ListEntry>();
		public IEnumerator GetEnumerator() { return entries.GetEnumerator(); }
	}

	public class FtpFile
	{
		public FtpFileStatus Status;
		public string LocalFileName;
		public string RemoteFileName;
	}

	public class Ftp : IDisposable
	{
		public event EventHandler ConnectedChanged;
		public Connection Connection = new Connection();
		public FileType FileType = FileType.Binary;
		public bool Passive = true;
		public string Server = "";
		public int ServerPort = 21;
		public string Username = "";
		public string Password = "";
		string folder = "/";
		bool connected;

		public bool Connected { get { return connected; } }

		void SetConnected(bool value)
		{
			if (connected == value) return;
			connected = value;
			if (ConnectedChanged != null) ConnectedChanged(this, EventArgs.Empty);
		}

		// Logs in on first use (after Close, at the root again) by listing the root folder.
		public string GetDirectory()
		{
			if (!connected)
			{
				folder = "/";
				Request("/", WebRequestMethods.Ftp.ListDirectory, null).Dispose();
				SetConnected(true);
			}
			return folder;
		}

		public void Close() { folder = "/"; SetConnected(false); }

		public void Dispose() { Close(); }

		public void Invoke(FtpCommand command, string argument)
		{
			GetDirectory();
			string target = Resolve(argument);
			Request(target + "/", WebRequestMethods.Ftp.ListDirectory, null).Dispose();
			folder = target;
		}

		public Listing List(string mask, bool full)
		{
			Listing listing = new Listing();
			foreach (ListEntry entry in ReadFolder(folder))
				if (Matches(entry.Name, mask))
					listing.entries.Add(entry);
			if (listing.entries.Count == 0 && mask.IndexOfAny(new char[] { '*', '?' }) < 0)
				throw new IOException("550 " + mask + ": no such file");
			return listing;
		}

		public string[] ExpandRemoteFiles(string mask, bool full)
		{
			List<string> names = new List<string>();
			foreach (ListEntry entry in ReadFolder(folder))
				if (entry.Type == EntryType.File && Matches(entry.Name, mask))
					names.Add(entry.Name);
			return names.ToArray();
		}

		public FtpFile[] Delete(string mask, bool recursive, bool folders)
		{
			List<FtpFile> done = new List<FtpFile>();
			foreach (string name in ExpandRemoteFiles(mask, false))
			{
				Request(Combine(folder, name), WebRequestMethods.Ftp.DeleteFile, null).Dispose();
				done.Add(new FtpFile { Status = FtpFileStatus.DeleteSuccess, RemoteFileName = name });
			}
			return done.ToArray();
		}

		public FtpFile Put(Stream source, string remote)
		{
			source.Position = 0;
			string path = Resolve(remote);
			Request(path, WebRequestMethods.Ftp.UploadFile, source).Dispose();
			return new FtpFile { Status = FtpFileStatus.Success, RemoteFileName = path };
		}

		public FtpFile Put(string local, string remote)
		{
			using (FileStream source = File.OpenRead(local))
			{
				FtpFile file = Put(source, remote);
				file.LocalFileName = local;
				return file;
			}
		}

		public FtpFile[] Put(string localFolder, string mask, string remoteFolder, bool recursive)
		{
			List<FtpFile> done = new List<FtpFile>();
			foreach (string local in Directory.GetFiles(localFolder, mask))
				done.Add(Put(local, Combine(Resolve(remoteFolder), Path.GetFileName(local))));
			return done.ToArray();
		}

		public FtpFile[] Get(string remoteFolder, string mask, string localFolder, bool recursive)
		{
			List<FtpFile> done = new List<FtpFile>();
			string source = Resolve(remoteFolder);
			Directory.CreateDirectory(localFolder);
			foreach (ListEntry entry in ReadFolder(source))
			{
				if (entry.Type != EntryType.File || !Matches(entry.Name, mask)) continue;
				string local = Path.Combine(localFolder, entry.Name);
				using (FtpWebResponse response = Request(Combine(source, entry.Name), WebRequestMethods.Ftp.DownloadFile, null))
				using (Stream input = response.GetResponseStream())
				using (FileStream output = File.Create(local))
					input.CopyTo(output);
				done.Add(new FtpFile { Status = FtpFileStatus.Success, LocalFileName = local, RemoteFileName = Combine(source, entry.Name) });
			}
			return done.ToArray();
		}

		// Reads a folder's long listing ("drwxr-xr-x 2 user group 4096 Dec 18 03:15 name").
		List<ListEntry> ReadFolder(string path)
		{
			List<ListEntry> entries = new List<ListEntry>();
			using (FtpWebResponse response = Request(path.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectoryDetails, null))
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					// Eight fields, then the name (which may hold spaces).
					Match fields = Regex.Match(line.Trim(), @"^(\S+\s+){8}(.+)$");
					if (!fields.Success) continue;
					string name = fields.Groups[2].Value;
					if (name == "." || name == "..") continue;
					entries.Add(new ListEntry { Name = name, Type = line[0] == 'd' ? EntryType.Directory : EntryType.File });
				}
			}
			return entries;
		}

		FtpWebResponse Request(string path, string method, Stream upload)
		{
			UriBuilder uri = new UriBuilder("ftp", Server, ServerPort);
			uri.Path = "%2F" + path.TrimStart('/');
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(uri.Uri.GetLeftPart(UriPartial.Authority) + "/" + uri.Path));
			request.Method = method;
			request.Credentials = new NetworkCredential(Username, Password);
			request.UseBinary = FileType == FileType.Binary;
			request.UsePassive = Passive;
			request.KeepAlive = false;
			if (upload != null)
				using (Stream output = request.GetRequestStream())
					upload.CopyTo(output);
			return (FtpWebResponse)request.GetResponse();
		}

		string Resolve(string path)
		{
			if (path.StartsWith("/")) return path.Length > 1 ? path.TrimEnd('/') : path;
			if (path == "..") return folder.Substring(0, Math.Max(1, folder.LastIndexOf('/')));
			return Combine(folder, path);
		}

		static string Combine(string folder, string name)
		{
			return folder.TrimEnd('/') + "/" + name;
		}

		static bool Matches(string name, string mask)
		{
			return Regex.IsMatch(name, "^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
		}
	}
}
