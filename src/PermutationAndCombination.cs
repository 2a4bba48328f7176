/*
 * Generates combinations and permutations of an array's elements as lists of new arrays.
 * Combinations come from a recursive index picker that fills an index buffer from the last slot
 * down. Permutations come from in-place swap backtracking that copies the array at each leaf and
 * swaps back on return, so the input order is unchanged afterwards. GetPermutation(t, n) joins the
 * two by permuting every n-element combination. Duplicate elements count as distinct, so repeated
 * values yield repeated arrays.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 排列组合算法
/// </summary>
/// <typeparam name="T"></typeparam>
public class PermutationAndCombination<T>
{
    /// <summary>
    /// 交换值
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    public static void Swap(ref T a, ref T b)
    {
        T c = a;
        a = b;
        b = c;
    }

    /// <summary>
    /// 组合实现
    /// </summary>
    /// <param name="list">组合数据集合</param>
    /// <param name="t">数组</param>
    /// <param name="n">n为数组总数</param>
    /// <param name="m">m为一个组合的数据总数</param>
    /// <param name="b">用于存储一组组合数据的数组</param>
    /// <param name="M">常量，值等于m</param>
    private static void GetCombination(ref List<T[]> list, T[] t, int n, int m, int[] b, int M)
    {
        // Picks index i - 1 for slot m - 1 and recurses over the i - 1 lower indices for the
        // remaining slots; i stops at m so that enough indices remain. For t = {a, b, c} and m = 2
        // the output order is [b, c], [a, c], [a, b], and each array is in ascending index order.
        for (int i = n; i >= m; i--)
        {
            b[m - 1] = i - 1;
            if (m > 1)
            {
                GetCombination(ref list, t, i - 1, m - 1, b, M);
            }
            else
            {
                if (list == null)
                {
                    list = new List<T[]>();
                }
                T[] arr = new T[M];
                for (int j = 0; j < b.Length; j++)
                {
                    arr[j] = t[b[j]];
                }
                list.Add(arr);
            }
        }
    }

    /// <summary>
    /// 排列组合实现
    /// </summary>
    /// <param name="list"></param>
    /// <param name="t">数组</param>
    /// <param name="startIndex">排列开始下标</param>
    /// <param name="endIndex">排列结束下标</param>
    private static void GetPermutation(ref List<T[]> list, T[] t, int startIndex, int endIndex)
    {
        if (startIndex == endIndex)//当开始下标等于结束下标时则完成排列解
        {
            if (list == null)
            {
                list = new List<T[]>();
            }
            T[] arr = new T[t.Length];
            t.CopyTo(arr, 0);
            list.Add(arr);
        }
        else
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                // Each element in turn is swapped into startIndex before recursing, and the second
                // swap undoes it so the next iteration starts from the same order; for {1, 2, 3}
                // this gives 123, 132, 213, 231, 321, 312.
                Swap(ref t[startIndex], ref t[i]);
                GetPermutation(ref list, t, startIndex + 1, endIndex);
                Swap(ref t[startIndex], ref t[i]);
            }
        }
    }

    /// <summary>
    /// 排列组合
    /// </summary>
    /// <param name="t">数组</param>
    /// <returns>排列数据集合，如果不存在则返回null</returns>
    public static List<T[]> GetPermutation(T[] t, int startIndex, int endIndex)
    {
        // Only positions startIndex to endIndex are rearranged, and elements outside that range
        // stay in place in every result. An empty array passes this check and returns an empty
        // list.
        if (startIndex < 0 || endIndex > (t.Length - 1))
        {
            return null;
        }
       
        List<T[]> list = new List<T[]>();
        GetPermutation(ref list, t, startIndex, endIndex);
        return list;
    }

    /// <summary>
    /// 排列组合
    /// </summary>
    /// <param name="t">数组</param>
    /// <returns>排列数据集合，如果不存在则返回null</returns>
    public static List<T[]> GetPermutation(T[] t)
    {
        return GetPermutation(t, 0, t.Length - 1);
    }

    /// <summary>
    /// 使用排列组合算法求得T在任取N个元素的情况下的全部排列组合
    /// </summary>
    /// <param name="t">数组</param>
    /// <param name="n">N个元素</param>
    /// <returns>排列数据集合，如果不存在则返回null</returns>
    public static List<T[]> GetPermutation(T[] t, int n)
    {
        if (n > t.Length)
        {
            return null;
        }

        List<T[]> list = new List<T[]>();
        List<T[]> c = GetCombination(t, n);
        for (int i = 0; i < c.Count; i++)
        {
            List<T[]> plist = new List<T[]>();
            // Each combination array is freshly built, so permuting it in place does not touch t;
            // for 3 elements and n = 2, the 3 combinations times 2 orders give 6 arrays.
            GetPermutation(ref plist, c[i], 0, n - 1);
            list.AddRange(plist);
        }

        return list;
    }

    /// <summary>
    /// 组合
    /// </summary>
    /// <param name="t">数组</param>
    /// <param name="n">n为一个组合的数据总数</param>
    /// <returns>组合数据集合，如果不存在则返回null</returns>
    public static List<T[]> GetCombination(T[] t, int n)
    {
        if (t.Length < n)
        {
            return null;
        }

        int[] b = new int[n];
        List<T[]> list = new List<T[]>();
        GetCombination(ref list, t, t.Length, n, b, n);
        return list;
    }
}
