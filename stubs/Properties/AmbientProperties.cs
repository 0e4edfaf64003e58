// Stand-in for the shared base library (not in the commit): names shared by the ambient properties.
namespace QuaneniaSoftware.Properties.Shared {
	/// <summary>
	/// Provides constants for ambient dependency properties.
	/// </summary>
	public static class AmbientProperties {
		/// <summary>
		/// The prefix of the registered names of ambient properties; empty, so each registered name equals its CLR property name.
		/// </summary>
		public const string PropertyNamePrefix = "";
	}
}
