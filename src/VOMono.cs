/*
 * Value-object base carrying an id (0) and a deleted flag (false).
 */
using PureMVC.Interfaces;

public class GameVO : VOMono
{
    public GameVO()
    {
    }
}

public abstract class VOMono 
{
    public int Id;
    public bool IsDeled;

    protected VOMono()
    {
        Id = 0;
        IsDeled = false;
    }
}
