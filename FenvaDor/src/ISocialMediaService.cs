/*
 * Declares an async fetch of share settings for a location, with an error callback and a URL
 * defaulting to empty.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Model.Responses;
using FenvaDor.Model.Entities;

namespace FenvaDor
{
	public interface ISocialMediaService
	{
		Task<AppResponse<ShareAppSettingsResponseData>> GetShareSettings(GEOStatus location, Action<Exception> callback, string url = "");
	}
}
