/*
 * Implements ISettingsService with no members beyond an empty constructor.
 */
using Dalsavik.IM.Services;

namespace Dalsavik.IM.API
{
    internal class SettingsService : ISettingsService
	{
		public SettingsService()
		{
		}
	}
}
