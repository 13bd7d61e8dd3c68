namespace TORTARIO.FileSystemService
{
	/// <summary>
	/// Stores file related information.
	/// </summary>
	internal class CurrentFileVO
	{
		/// <summary>
		/// Couples the file with the profile whose settings govern how it is handled.
		/// </summary>
		private global::Profile profile;
		private string filename;

        /// <summary>
        /// The profile settings the file is to be processed.
        /// </summary>
		public global::Profile Profile
		{
			get { return this.profile; }
			set { this.profile = value; }
		}

        /// <summary>
        /// The name of the file to be processed.
        /// </summary>
		public string FileName
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

	}
}
