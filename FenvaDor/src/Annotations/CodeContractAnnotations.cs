/*
 * Defines assertion condition kinds and a flags enum of collection access, where UpdatedContent
 * also includes the ModifyExistingContent bit.
 */
using System;

#pragma warning disable 1591

namespace FenvaDor.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3
    }

    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = ModifyExistingContent | 4
    }
}
