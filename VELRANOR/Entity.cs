namespace VELRANOR
{
    /// <summary>
    /// One model entity listed by a SelectionBox: its name and whether the user has picked it.
    /// </summary>
    public class Entity
    {
        public string Name { get; set; }
        public bool _Select { get; set; }
    }
}
