using System;

public enum FieldType
{
    Variable,
    Constant
}

// Marks a field of a function block: its kind and, in the first int, its initial value.
public class __FieldAttribute : Attribute
{
    public __FieldAttribute (FieldType type, int initial, int a, int b, bool c)
    {
    }
}
