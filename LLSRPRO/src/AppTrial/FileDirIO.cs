using System;
using System.Collections;
using System.IO;

namespace DrasaVan.Mobile.AppTrial
{
	/// <summary>
	/// Files and folders of the program. Callers join paths with "\" as on the device;
	/// this maps that to the separator of the system it runs on.
	/// </summary>
	public sealed class FileDirIO
	{
		private const string AppSettingFile = "AppSetting.xml";

		private FileDirIO()
		{
		}

		/// <summary>
		/// Every backslash becomes the local separator, so "Data\Loans.txt" reads "Data/Loans.txt"
		/// where the separator is "/" and stays the same on Windows.
		/// </summary>
		private static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public static string GetAppDir()
		{
			// A trailing separator is dropped so that callers can append "\" and a name without
			// doubling it.
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
		}

		public static bool IsDirExists(string path)
		{
			return Directory.Exists(LocalPath(path));
		}

		public static void CreateDir(string path)
		{
			Directory.CreateDirectory(LocalPath(path));
		}

		public static void WriteTextFile(string path, ArrayList lines)
		{
			// Every item must be a string, or the cast to a string array throws
			// InvalidCastException.
			File.WriteAllLines(LocalPath(path), (string[])lines.ToArray(typeof(string)));
		}

		public static ArrayList ReadTextFile(string path)
		{
			return new ArrayList(File.ReadAllLines(LocalPath(path)));
		}

		/// <summary>
		/// The names of the files in the folder, sorted; none where the folder does not exist.
		/// </summary>
		public static ArrayList GetFileList(string path)
		{
			ArrayList names = new ArrayList();
			if (Directory.Exists(LocalPath(path)))
			{
				foreach (string file in Directory.GetFiles(LocalPath(path)))
				{
					names.Add(Path.GetFileName(file));
				}
				// Sorted with the default comparer, so the order follows the current culture, not
				// the order the system lists the files.
				names.Sort();
			}
			return names;
		}

		public static void DeleteFile(string path)
		{
			File.Delete(LocalPath(path));
		}

		public static string GetAppSettingDoc()
		{
			return File.ReadAllText(Path.Combine(GetAppDir(), AppSettingFile));
		}

		public static void SetAppSettingDoc(string doc)
		{
			File.WriteAllText(Path.Combine(GetAppDir(), AppSettingFile), doc);
		}
	}
}
