// Stand-in for the native engine (libDordeRoNative): the object store behind the entry points in
// Generated.*.cs. A handle stands for one engine object (several handles may share it, as the engine's
// smart pointers do); new_X makes an object of class X, delete_X drops the handle, a getter returns
// what its setter stored, and a vector keeps a real list. Errors go back the engine's way: through
// the callbacks the code registered with libDordeRoNative (see DordeRoNative.c).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DordeRo.NativeStandIn {

  /// <summary>One engine object: its class (the wrapper's simple name), its stored values and, for a vector, its items.</summary>
  internal sealed class Obj {
    public readonly string Cls;
    public readonly Dictionary<string, object> Props = new Dictionary<string, object>();
    public readonly List<object> Items = new List<object>();
    public readonly SortedDictionary<string, object> Map = new SortedDictionary<string, object>(StringComparer.Ordinal);
    public Obj(string cls) { Cls = cls; }
  }

  internal static partial class Store {
    static readonly Dictionary<IntPtr, Obj> handles = new Dictionary<IntPtr, Obj>();
    static long next = 0x10000;
    static Dictionary<string, string> parents;

    public static IntPtr Ref(Obj o) {
      if (o == null) return IntPtr.Zero;
      lock (handles) { var h = new IntPtr(next += 16); handles[h] = o; return h; }
    }
    public static Obj O(IntPtr h) { lock (handles) { handles.TryGetValue(h, out var o); return o; } }
    public static Obj O(HandleRef h) => O(h.Handle);
    public static IntPtr New(string cls) => Ref(new Obj(cls));
    public static void Del(HandleRef h) { lock (handles) handles.Remove(h.Handle); }
    public static IntPtr Up(IntPtr h) => Ref(O(h));
    public static IntPtr Cast(HandleRef h, string cls) { var o = O(h); return o != null && Is(o.Cls, cls) ? Ref(o) : IntPtr.Zero; }
    public static bool Eq(HandleRef a, HandleRef b) => O(a) == O(b);
    public static int Hash(HandleRef a) => O(a)?.GetHashCode() ?? 0;
    /// <summary>Keeps the director callbacks a wrapper connected, in the order it passed them.</summary>
    public static void Dir(HandleRef h, params Delegate[] d) { var o = O(h); if (o != null) o.Props["#director"] = d; }

    public static bool Is(string cls, string ancestor) {
      for (var c = cls; c != null; c = Parent(c)) if (c == ancestor) return true;
      return false;
    }
    static string Parent(string c) {
      if (parents == null) {
        var d = new Dictionary<string, string>();
        foreach (var p in ParentList.Split(',')) { var kv = p.Split(':'); if (kv.Length == 2) d[kv[0]] = kv[1]; }
        parents = d;
      }
      parents.TryGetValue(c, out var r);
      return r;
    }

    /// <summary>GetObjectType: the value of enum e named after the object's class (or its nearest base), -1 if none.</summary>
    public static int Kind(HandleRef h, Type e) {
      for (var c = O(h)?.Cls; c != null && e != null; c = Parent(c)) {
        if (KindList.TryGetValue(e.Name + ":" + c, out var k)) return k;
        if (Enum.IsDefined(e, c)) return Convert.ToInt32(Enum.Parse(e, c));
      }
      return -1;
    }

    // stored values
    public static void Set<T>(HandleRef h, string name, T v) { var o = O(h); if (o != null) lock (o) o.Props[name] = In(v); }
    /// <summary>What the setter stored, else the default; an object-valued getter with a known class makes its object once.</summary>
    public static T G<T>(HandleRef h, string name, string cls = null) {
      var o = O(h);
      if (o == null) return default(T);
      object v;
      lock (o) if (!o.Props.TryGetValue(name, out v) && cls != null && typeof(T) == typeof(IntPtr)) o.Props[name] = v = new Obj(cls);
      return Out<T>(v);
    }
    static object In<T>(T v) { object x = v; return x is HandleRef ? O((HandleRef)x) : x; }
    public static T Out<T>(object v) {
      if (v is Obj o) return typeof(T) == typeof(IntPtr) ? (T)(object)Ref(o) : default(T);
      if (v is T) return (T)v;
      if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T))) return (T)Convert.ChangeType(v, typeof(T));
      return default(T);
    }

    // vectors
    static List<object> L(HandleRef h) => O(h)?.Items ?? new List<object>();
    static bool Range(List<object> l, int i, int n) {
      if (i >= 0 && n >= 0 && i + n <= l.Count) return true;
      Fail(6, "Index out of range", "index");
      return false;
    }
    public static int Count(HandleRef h) => L(h).Count;
    public static void Clear(HandleRef h) { L(h).Clear(); O(h)?.Map.Clear(); }
    public static void Add<T>(HandleRef h, T v) => L(h).Add(In(v));
    public static T Item<T>(HandleRef h, int i) { var l = L(h); return Range(l, i, 1) ? Out<T>(l[i]) : default(T); }
    public static void SetItem<T>(HandleRef h, int i, T v) { var l = L(h); if (Range(l, i, 1)) l[i] = In(v); }
    public static void Insert<T>(HandleRef h, int i, T v) { var l = L(h); if (Range(l, i, 0)) l.Insert(i, In(v)); }
    public static void InsertRange(HandleRef h, int i, HandleRef src) {
      var l = L(h); var s = new List<object>(L(src));
      if (i == -1) i = l.Count;
      if (Range(l, i, 0)) l.InsertRange(i, s);
    }
    public static IntPtr GetRange(HandleRef h, int i, int n) {
      var l = L(h);
      if (!Range(l, i, n)) return IntPtr.Zero;
      var r = new Obj(O(h).Cls); r.Items.AddRange(l.GetRange(i, n));
      return Ref(r);
    }
    public static void RemoveRange(HandleRef h, int i, int n) { var l = L(h); if (Range(l, i, n)) l.RemoveRange(i, n); }
    public static IntPtr Repeat<T>(string cls, T v, int n) {
      var r = new Obj(cls);
      for (int k = 0; k < n; k++) r.Items.Add(In(v));
      return Ref(r);
    }
    public static void Reverse(HandleRef h, int i, int n) { var l = L(h); if (n < 0) n = l.Count - i; if (Range(l, i, n)) l.Reverse(i, n); }
    public static void SetRange(HandleRef h, int i, HandleRef src) {
      var l = L(h); var s = new List<object>(L(src));
      if (Range(l, i, s.Count)) for (int k = 0; k < s.Count; k++) l[i + k] = s[k];
    }
    public static int IndexOf<T>(HandleRef h, T v, bool last) {
      var l = L(h); var x = In(v);
      return last ? l.FindLastIndex(e => Equals(e, x)) : l.FindIndex(e => Equals(e, x));
    }
    public static bool Remove<T>(HandleRef h, T v) { int i = IndexOf(h, v, false); if (i >= 0) L(h).RemoveAt(i); return i >= 0; }
    public static IntPtr Copy(string cls, HandleRef src) {
      var r = new Obj(cls); r.Items.AddRange(L(src));
      foreach (var kv in M(src)) r.Map[kv.Key] = kv.Value;
      return Ref(r);
    }

    // maps (string keys, kept sorted like the engine's)
    static SortedDictionary<string, object> M(HandleRef h) => O(h)?.Map ?? new SortedDictionary<string, object>();
    public static int MCount(HandleRef h) => M(h).Count;
    public static T MGet<T>(HandleRef h, string k) {
      if (k != null && M(h).TryGetValue(k, out var v)) return Out<T>(v);
      Fail(6, "Key not found", "key");
      return default(T);
    }
    public static void MSet<T>(HandleRef h, string k, T v) { if (k != null) M(h)[k] = In(v); }
    public static void MAdd<T>(HandleRef h, string k, T v) { var m = M(h); if (k == null || m.ContainsKey(k)) Fail(6, "Key already exists", "key"); else m[k] = In(v); }
    public static bool MHas(HandleRef h, string k) => k != null && M(h).ContainsKey(k);
    public static bool MRemove(HandleRef h, string k) => k != null && M(h).Remove(k);
    public static IntPtr MIter(HandleRef h) { var it = new Obj("iterator"); it.Items.AddRange(M(h).Keys); return Ref(it); }
    public static string MNext(HandleRef h, IntPtr it) {
      var l = O(it)?.Items;
      if (l == null || l.Count == 0) return null;
      var k = (string)l[0]; l.RemoveAt(0);
      return k;
    }
    public static void MEnd(IntPtr it) { lock (handles) handles.Remove(it); }

    // errors, raised through the callbacks registered with libDordeRoNative
    [DllImport("DordeRoNative", EntryPoint = "DordeRoNative_Raise", CallingConvention = CallingConvention.Cdecl)]
    static extern void Raise(int kind, IntPtr message, IntPtr param);

    /// <summary>kind: 0 unknown error, 1 invalid operation, 2 framework error, 3 file not found (path), 4 not implemented, 5 SWIG application, 6 SWIG argument.</summary>
    public static void Fail(int kind, string message, string param = null) {
      IntPtr m = kind == 3 ? Marshal.StringToHGlobalUni(message) : Marshal.StringToHGlobalAnsi(message), p = Marshal.StringToHGlobalAnsi(param);
      try { Raise(kind, m, p); } finally { Marshal.FreeHGlobal(m); Marshal.FreeHGlobal(p); }
    }

    /// <summary>The engine has no licence and accepts none.</summary>
    public static void NoLicence() => Fail(1, "InvalidLicense");
  }
}
