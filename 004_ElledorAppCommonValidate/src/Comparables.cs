/*
 * Static three-way comparisons that return a negative number, zero or a positive number, where
 * each method ranks null below a non-null value. The list and array comparers order by null first,
 * then by length, then element by element, stopping at the first nonzero result. CompareObjects
 * dispatches on runtime type to a fixed set of primitive types, strings, dates and byte arrays.
 * The byte helpers compare whole arrays or offset slices byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elledor.App.Common.Validate
{
	public static class Comparables
        {
            /// <summary>
            /// The first line gives 1 only when first is non-null and second is null, and the next
            /// step sets -1 for the opposite case; two null lists give 0. Length decides before
            /// contents, so [9] sorts before [1, 2]. Lists of equal length are compared pair by
            /// pair through Compare, so [1, 3] against [1, 2] gives a positive result at the second
            /// item, and two empty lists are equal.
            /// </summary>
            public static Int32 ListCompare<T>(List<T> first, List<T> second) where T : IComparable
            {
                Int32 i = first == null || second != null ? 0 : 1;
                if (i == 0 && first == null && second != null)
                {
                    i = -1;
                }
                if (i == 0 && first != null && second != null)
                {
                    if (first.Count == second.Count)
                    {
                        for (Int32 j = 0; j < first.Count; j++)
                        {
                            i = Compare(first[j], second[j]);
                            if (i != 0)
                            {
                                break;
                            }
                        }
                    }
                    else if (first.Count > second.Count)
                    {
                        i = 1;
                    }
                    else
                    {
                        i = -1;
                    }
                }
                return i;
            }
            /// <summary>
            /// Follows the same null and length rules as ListCompare, but compares elements through
            /// the generic CompareT, so value-type elements are not boxed into IComparable.
            /// </summary>
            public static Int32 ListCompareT<T>(List<T> first, List<T> second) where T : IComparable<T>
            {
                Int32 i = first == null || second != null ? 0 : 1;
                if (i == 0 && first == null && second != null)
                {
                    i = -1;
                }
                if (i == 0 && first != null && second != null)
                {
                    if (first.Count == second.Count)
                    {
                        for (Int32 j = 0; j < first.Count; j++)
                        {
                            i = CompareT<T>(first[j], second[j]);
                            if (i != 0)
                            {
                                break;
                            }
                        }
                    }
                    else if (first.Count > second.Count)
                    {
                        i = 1;
                    }
                    else
                    {
                        i = -1;
                    }
                }
                return i;
            }
            /// <summary>
            /// Nulls are checked before CompareTo is called, so a null first never throws. For a
            /// value type T both null tests are always false, and the result is simply
            /// first.CompareTo(second).
            /// </summary>
            public static Int32 CompareT<T>(T first, T second) where T : IComparable<T>
            {
                Int32 i = 0;
                if (first != null && second == null)
                {
                    i = 1;
                }
                else if (first == null && second != null)
                {
                    i = -1;
                }
                else if (first != null && second != null)
                {
                    i = first.CompareTo(second);
                }
                return i;
            }

            /// <summary>
            /// Values are compared only when both have the same runtime type from the listed set.
            /// Two values of different types, such as an Int32 and an Int64, or any unlisted type,
            /// give 1 in either argument order. Byte arrays go to CompareBytes, so their length
            /// decides first, and two nulls give 0.
            /// </summary>
            public static Int32 CompareObjects(Object first, Object second)
            {
                Int32 i = 0;
                if (first != null && second == null)
                {
                    i = 1;
                }
                else if (first == null && second != null)
                {
                    i = -1;
                }
                else if (first != null && second != null)
                {
                    if (first is DateTime && second is DateTime)
                    {
                        i = ((DateTime)first).CompareTo((DateTime)second);
                    }
                    else if (first is String && second is String)
                    {
                        i = String.Compare((String)first, (String)second);
                    }
                    else if (first is Int32 && second is Int32)
                    {
                        i = ((Int32)first).CompareTo((Int32)second);
                    }
                    else if (first is UInt32 && second is UInt32)
                    {
                        i = ((UInt32)first).CompareTo((UInt32)second);
                    }
                    else if (first is Int16 && second is Int16)
                    {
                        i = ((Int16)first).CompareTo((Int16)second);
                    }
                    else if (first is UInt16 && second is UInt16)
                    {
                        i = ((UInt16)first).CompareTo((UInt16)second);
                    }
                    else if (first is Byte && second is Byte)
                    {
                        i = ((Byte)first).CompareTo((Byte)second);
                    }
                    else if (first is SByte && second is SByte)
                    {
                        i = ((SByte)first).CompareTo((SByte)second);
                    }
                    else if (first is Boolean && second is Boolean)
                    {
                        i = ((Boolean)first).CompareTo((Boolean)second);
                    }
                    else if (first is Byte[] && second is Byte[])
                    {
                        i = CompareBytes((Byte[])first, (Byte[])second);
                    }
                    else
                    {
                        i = 1;
                    }
                }
                return i;
            }
            /// <summary>
            /// Ranks nulls here. For two non-null values the result is first.CompareTo(second), so
            /// a type mismatch is left to first's own CompareTo.
            /// </summary>
            public static Int32 Compare(IComparable first, IComparable second)
            {
                Int32 i = 0;
                if (first != null && second == null)
                {
                    i = 1;
                }
                else if (first == null && second != null)
                {
                    i = -1;
                }
                else if (first != null && second != null)
                {
                    i = first.CompareTo(second);
                }
                return i;
            }
            /// <summary>
            /// With EmptyEqualNull false, null ranks below every string, including the empty one.
            /// With it true, an empty string and null compare as 0, because neither early return
            /// fires and the final comparison needs both values non-null, while 'a' against null
            /// still gives 1. Non-null pairs use String.CompareTo, which is culture-sensitive.
            /// </summary>
            public static Int32 CompareStrings(String first, String second, Boolean EmptyEqualNull)
            {
                Int32 i = 0;
                if ((first != null && !EmptyEqualNull) || (!String.IsNullOrEmpty(first) && EmptyEqualNull))
                {
                    if (second == null)
                    {
                        return 1;
                    }
                }
                if (first == null)
                {
                    if ((second != null && !EmptyEqualNull) || (!String.IsNullOrEmpty(second) && EmptyEqualNull))
                    {
                        return -1;
                    }
                }
                if (first != null && second != null)
                {
                    i = first.CompareTo(second);
                }
                return i;
            }
            /// <summary>
            /// Handles null lists itself and passes the contents to the array overload, so the
            /// strings follow its length-first, element-by-element order.
            /// </summary>
            public static Int32 CollectionComparer(List<String> a, List<String> b)
            {
                Int32 i = 0;
                if (a == null)
                {
                    if (b != null)
                    {
                        i = -1;
                    }
                }
                else if (b == null)
                {
                    i = 1;
                }
                else
                {
                    i = Comparables.CollectionComparer(a.ToArray(), b.ToArray());
                }
                return i;
            }
            /// <summary>
            /// Length is compared first, so {"b"} sorts before {"a", "a"}. With equal lengths,
            /// items are compared in order with nulls ranked below values, and the first nonzero
            /// result is returned. Equal arrays, including two empty ones, give 0.
            /// </summary>
            public static Int32 CollectionComparer(IComparable[] a, IComparable[] b)
            {
                Int32 i = 0;
                if (a == null)
                {
                    if (b != null)
                    {
                        i = -1;
                    }
                }
                else if (b == null)
                {
                    i = 1;
                }
                else
                {
                    i = a.Length.CompareTo(b.Length);
                    if (i.Equals(0))
                    {
                        for (Int32 j = 0; j < a.Length; j++)
                        {
                            if (a[j] == null)
                            {
                                if (b[j] != null)
                                {
                                    i = -1;
                                }
                            }
                            else if (b[j] == null)
                            {
                                i = 1;
                            }
                            else
                            {
                                i = a[j].CompareTo(b[j]);
                            }
                            if (!i.Equals(0))
                            {
                                break;
                            }
                        }
                    }
                }
                return i;
            }

            /// <summary>
            /// A shorter array always sorts first whatever its bytes, so {9} comes before {0, 0}.
            /// Arrays of equal length go to the slice overload over their whole length, which gives
            /// plain byte-by-byte order.
            /// </summary>
            public static Int32 CompareBytes(Byte[] first, Byte[] second)
            {
                Int32 i = 0;
                if (first == null && second != null)
                {
                    i = -1;
                }
                else if (first != null && second == null)
                {
                    i = 1;
                }
                else if (first != null && second != null)
                {
                    if (first.Length < second.Length)
                    {
                        i = -1;
                    }
                    else if (first.Length > second.Length)
                    {
                        i = 1;
                    }
                    else
                    {
                        i = CompareBytes(first, 0, second, 0, first.Length);
                    }
                }
                return i;
            }
            /// <summary>
            /// Compares length bytes starting at each offset and stops at the first difference. A
            /// slice that runs past the end of its array counts as shorter. For example, with first
            /// {1, 2}, second {1, 2, 3}, both offsets 0 and length 3, the third step finds first
            /// used up and returns -1.
            /// </summary>
            public static Int32 CompareBytes(Byte[] first, Int32 firstOffset, Byte[] second, Int32 secondOffset, Int32 length)
            {
                Int32 i = 0;
                if (first == null)
                {
                    if (second != null)
                    {
                        i = -1;
                    }
                }
                else if (second == null)
                {
                    i = 1;
                }
                else
                {
                    for (Int32 j = 0; i == 0 && j < length; j++)
                    {
                        if (first.Length <= firstOffset + j)
                        {
                            if (second.Length > secondOffset + j)
                            {
                                i = -1;
                            }
                            else
                            {
                                // Setting j to length ends the loop when both slices run out at
                                // the same step, so the result stays 0.
                                j = length;
                            }
                        }
                        else if (second.Length <= secondOffset + j)
                        {
                            i = 1;
                        }
                        else
                        {
                            i = first[firstOffset + j].CompareTo(second[secondOffset + j]);
                        }
                    }
                }
                return i;
            }
        }

}
