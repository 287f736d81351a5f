namespace ShellInterface
{
    public class AiRequest
    {
        /// <summary>
        /// Neither property is checked or defaulted here; both start null.
        /// </summary>
        public string Prompt { get; set; }
        public string Model { get; set; }
    }
}
