/*
 * Declares generic key-value storage; Get takes a fallback default and returns a bool.
 */
namespace FenvaDor.Interfaces
{
	public interface IStorage
	{
        bool Exists(string key);

        bool Get<T>(string key, out T value, T defaultValue);

		void Remove(string key);

        void Set<T>(string key, T data);
	}
}
