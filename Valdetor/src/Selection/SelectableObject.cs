/*
 * Wraps SelectableObject in a generic record that carries a client object of type T, set by For
 * and read back through Client. Both constructors forward to the base, and record printing is
 * changed to append the client. Equality and hashing defer to the base, so the client takes no
 * part in them.
 */
using System.Text;

namespace Valdetor.Selection;

public record SelectableObject<T> : SelectableObject where T : class {
    /// <summary>
    /// Yields null when clientObj is not a T.
    /// </summary>
    public T? Client => clientObj as T;

    public SelectableObject(
        List<ISelectableElement> objHdls,
        string name,
        int? objid = null,
        SelectionChannels channels = SelectionChannels.Default,
        int state = 0
    ) : base(objHdls, name, objid, channels, state) {}

    public SelectableObject(
        string name,
        int? objid = null,
        int objCapacity = 4,
        SelectionChannels channels = SelectionChannels.Default,
        int state = 0
    ) : base(name, objid, objCapacity, channels, state) {}

    /// <summary>
    /// Returns this so a new instance can be bound in one expression.
    /// </summary>
    public SelectableObject<T> For(T obj) {
        this.clientObj = obj;
        return this;
    }
    
    public override string ToString() {
        var builder = new StringBuilder();
        builder.Append("SelectableObject");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) {
        if (base.PrintMembers(builder)) { builder.Append(", "); }

        builder.Append("Client = ");
        builder.Append(Client);
        return true;
    }

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Client is not compared; the result comes from reference identity or the base comparison.
    /// </summary>
    public virtual bool Equals(SelectableObject<T>? other) => ReferenceEquals(this, other) || base.Equals(other);

    protected SelectableObject(SelectableObject<T> original) : base(original) {
    }
}
