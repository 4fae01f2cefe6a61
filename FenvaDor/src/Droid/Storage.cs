using System;
using System.IO;
using System.Text;
using FenvaDor.Interfaces;
using Newtonsoft.Json;

namespace FenvaDor.Droid
{
	/// <summary>
	/// Keeps each key as a JSON file in the app-data folder: FENVADOR_DATA when set, otherwise
	/// FenvaDor under the local application data folder.
	/// </summary>
	public class Storage : IStorage
	{
		private static readonly object _lock = new object();

		private readonly string _folder;

		public Storage()
		{
			var folder = Environment.GetEnvironmentVariable("FENVADOR_DATA");
			_folder = string.IsNullOrWhiteSpace(folder)
				? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FenvaDor")
				: folder;
			Directory.CreateDirectory(_folder);
		}

		public bool Exists(string key)
		{
			return File.Exists(FilePath(key));
		}

		/// <summary>
		/// A missing key or a stored value that does not read as T gives defaultValue and false.
		/// </summary>
		public bool Get<T>(string key, out T value, T defaultValue)
		{
			value = defaultValue;
			string json;
			lock (_lock)
			{
				var path = FilePath(key);
				if (!File.Exists(path))
				{
					return false;
				}
				json = File.ReadAllText(path, Encoding.UTF8);
			}

			try
			{
				value = JsonConvert.DeserializeObject<T>(json);
				return true;
			}
			catch (JsonException)
			{
				return false;
			}
		}

		public void Remove(string key)
		{
			lock (_lock)
			{
				File.Delete(FilePath(key));
			}
		}

		public void Set<T>(string key, T data)
		{
			var json = JsonConvert.SerializeObject(data);
			lock (_lock)
			{
				File.WriteAllText(FilePath(key), json, Encoding.UTF8);
			}
		}

		/// <summary>
		/// Letters, digits, "-" and "_" are kept; every other character is written as %XX of its
		/// UTF-8 bytes, so any key gives its own valid file name.
		/// </summary>
		private string FilePath(string key)
		{
			var name = new StringBuilder();
			foreach (var b in Encoding.UTF8.GetBytes(key))
			{
				var c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_')
				{
					name.Append(c);
				}
				else
				{
					name.Append('%').Append(b.ToString("X2"));
				}
			}
			return Path.Combine(_folder, name + ".json");
		}
	}
}
