namespace ShellInterface
{
    public class AiResponse
    {
        /// <summary>
        /// Starts null until set.
        /// </summary>
        public string Code { get; set; }
    }
}
