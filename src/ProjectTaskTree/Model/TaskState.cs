namespace ProjectTaskTree.Model
{
    /// <summary>
    /// Members take the values 0 to 5 in the order declared. Inserting or reordering members
    /// changes those values.
    /// </summary>
    public enum TaskState
    {
        NotSet,
        ToDo,
        Maybe,
        DonePartially,
        Done,
        Archive
    }
}
