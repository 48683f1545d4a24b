namespace Software_Update {
	/// <summary>
	/// The latest release as it is published, in the XML that XmlSerializer writes for this class.
	/// </summary>
	public class LatestReleaseInfo {
		public string Version { get; set; }
		public string Notes { get; set; }
	}
}
