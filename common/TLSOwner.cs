// The native LS types, written in C#: an owner counts the holds taken on it.
public struct TLSOwner
{
    public int Holds;
}

public struct TLSStringList
{
}
