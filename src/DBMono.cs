/*
 * Base for SimpleSQL row types, giving each one an auto-incremented integer primary key ID.
 */
using SimpleSQL;

public abstract class DBMono
{
    protected DBMono()
    {
    }

    [AutoIncrement, PrimaryKey]
    public int ID { get; set; }


}
