namespace UxDto
{
    public class uxDtoManager
    {
        /// <summary>
        /// ManagerTypeType starts null; the class holds no other state.
        /// </summary>
        public string ManagerTypeType { get; set; }
    }
}
