namespace Client.GUI.Base.Data
{
    public sealed class Settings
    {
        /// <summary>
        /// When set, a trade is sent without asking for confirmation.
        /// </summary>
        public bool OneClickEnabled { get; set; }

        public TopmostType TopmostType { get; set; }
    }
}
