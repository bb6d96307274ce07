namespace Mitanor.Controls.AddFlow
{
    /// <summary>
    /// What a palette button drops on a scenario sheet; carried as the button's TagString.
    /// </summary>
    public enum PaseoDragItemType
    {
        Wrapper,
        LoopNode,
        NoteNode
    }
}
