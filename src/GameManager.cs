/*
 * Keeps game files in the persistent data path in step with a files.txt manifest of path|md5|size
 * lines. CheckExtractResource copies the packed files on the first run. After that, Outdated
 * compares local files with the local manifest under a path prefix, and UpdateSpecificPath
 * downloads those files, checks each MD5, writes it and reports progress to a Lua callback.
 * GetServerList hands the server list's non-empty lines to the global Lua function OnServerList.
 */
namespace LuaFramework
{
	public class GameManager : Manager
	{
		private static string DataPath
		{
			get { return UnityEngine.Application.persistentDataPath + "/"; }
		}

		// A setting, so that a run or a test can point the update server elsewhere.
		private static string UpdateUrl
		{
			get { return System.Environment.GetEnvironmentVariable("UPDATE_URL") ?? "http://localhost:6688/"; }
		}

		public void CheckExtractResource()
		{
			// A manifest in the data path marks extraction as done, so nothing is copied again,
			// not even a newly packed file.
			if (System.IO.File.Exists(DataPath + "files.txt"))
			{
				return;
			}
			string streaming = UnityEngine.Application.streamingAssetsPath + "/";
			foreach (string[] file in ReadFiles(streaming, ""))
			{
				if (System.IO.File.Exists(streaming + file[0]))
				{
					Write(file[0], System.IO.File.ReadAllBytes(streaming + file[0]));
				}
			}
			// files.txt goes last, so that an extraction cut short is done again on the next run.
			Write("files.txt", System.IO.File.ReadAllBytes(streaming + "files.txt"));
		}

		public void OpenLoadingPanel()
		{
			if (UnityEngine.GameObject.Find("LoadingPanel") == null)
			{
				new UnityEngine.GameObject("LoadingPanel");
			}
		}

		public void GetServerList()
		{
			string list;
			using (System.Net.WebClient client = new System.Net.WebClient())
			{
				list = client.DownloadString(UpdateUrl + "serverlist.txt");
			}
			// A string[] binds as the params array itself, so each name becomes a separate Lua
			// argument; "Dawn\r\n\nDusk" gives two.
			LuaInterface.LuaState.Current.GetFunction("OnServerList").Call(list.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
		}

		public bool NeedUpdateSpecific(string uriStr)
		{
			return Outdated(uriStr).Count > 0;
		}

		public double GetAllDownloadedSize(string uriStr)
		{
			// Sums the local manifest's sizes under the prefix, whether or not the files exist;
			// sizes of 5 and 8 give 13.
			return Size(ReadFiles(DataPath, uriStr));
		}

		public void UpdateSpecificPath(string fullPath, LuaInterface.LuaFunction callback)
		{
			System.Collections.Generic.List<string[]> files = Outdated(fullPath);
			long total = Size(files);
			long downloaded = 0;
			using (System.Net.WebClient client = new System.Net.WebClient())
			{
				foreach (string[] file in files)
				{
					byte[] data;
					try
					{
						data = client.DownloadData(UpdateUrl + file[0]);
					}
					catch (System.Net.WebException)
					{
						data = null;
					}
					// A failed download or a wrong hash reports -1 and stops; files written
					// earlier in the loop stay in place.
					if (data == null || Md5(data) != file[1])
					{
						callback.Call(-1, total);
						return;
					}
					Write(file[0], data);
					downloaded += data.Length;
					callback.Call(downloaded, total);
				}
			}
			// Reached only if every file passed, so two files of 5 and 8 bytes report 5/13, 13/13,
			// then 13/13 again; with nothing outdated, this is the only call.
			callback.Call(total, total);
		}

		// The files listed under path that are missing from the data path or differ from their MD5.
		private static System.Collections.Generic.List<string[]> Outdated(string path)
		{
			System.Collections.Generic.List<string[]> files = new System.Collections.Generic.List<string[]>();
			foreach (string[] file in ReadFiles(DataPath, path))
			{
				string local = DataPath + file[0];
				if (!System.IO.File.Exists(local) || Md5(System.IO.File.ReadAllBytes(local)) != file[1])
				{
					files.Add(file);
				}
			}
			return files;
		}

		// files.txt: one line a file, path|md5|size.
		private static System.Collections.Generic.IEnumerable<string[]> ReadFiles(string dir, string prefix)
		{
			// As an iterator, it reads files.txt only when enumerated, so a missing manifest
			// throws in the caller's loop.
			foreach (string line in System.IO.File.ReadAllLines(dir + "files.txt"))
			{
				string[] fields = line.Split('|');
				if (fields.Length == 3 && fields[0].StartsWith(prefix, System.StringComparison.Ordinal))
				{
					yield return fields;
				}
			}
		}

		private static long Size(System.Collections.Generic.IEnumerable<string[]> files)
		{
			long size = 0;
			foreach (string[] file in files)
			{
				size += long.Parse(file[2]);
			}
			return size;
		}

		private static string Md5(byte[] data)
		{
			// The manifest's md5 field is compared exactly, so it must be lowercase hex, as
			// produced here.
			return System.Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(data));
		}

		private static void Write(string path, byte[] data)
		{
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DataPath + path));
			System.IO.File.WriteAllBytes(DataPath + path, data);
		}
	}
}
