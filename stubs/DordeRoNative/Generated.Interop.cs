// Stand-in for the native engine (libDordeRoNative): its entry points, generated from their call sites.
// Each line delegates to the object store in Store.cs; a member declared by hand in another file of this
// folder is left out here.
using System;
using System.Runtime.InteropServices;
using DordeRo.NativeStandIn;
using S = DordeRo.NativeStandIn.Store;

partial class DordeRoNativePINVOKE {
internal static void delete_DordeRo_Interop_Bitmap(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Color(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_ColorsCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_DateTime(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Matrix(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Point(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_PointF(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_PointFsCollection(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Rectangle(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_RectangleF(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Size(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_SizeF(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_TimeSpan(HandleRef p0)=>S.Del(p0);
internal static void delete_DordeRo_Interop_Uri(HandleRef p0)=>S.Del(p0);
internal static IntPtr DordeRo_Interop_Bitmap_GetDIB(HandleRef p0)=>S.G<IntPtr>(p0,"DIB");
internal static int DordeRo_Interop_Bitmap_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static IntPtr DordeRo_Interop_Bitmap_GetPalette(HandleRef p0)=>S.G<IntPtr>(p0,"Palette","ColorsCollection");
internal static int DordeRo_Interop_Bitmap_Height_get(HandleRef p0)=>S.G<int>(p0,"Height");
internal static bool DordeRo_Interop_Bitmap_Load(HandleRef p0,string p1)=>default(bool);
internal static bool DordeRo_Interop_Bitmap_LoadFromHandle(HandleRef p0,IntPtr p1)=>default(bool);
internal static void DordeRo_Interop_Bitmap_OnMemorySizeChanged(HandleRef p0){}
internal static bool DordeRo_Interop_Bitmap_SaveAs__SWIG_0(HandleRef p0,string p1)=>default(bool);
internal static bool DordeRo_Interop_Bitmap_SaveAs__SWIG_1(HandleRef p0,string p1,int p2)=>default(bool);
internal static void DordeRo_Interop_Bitmap_SetPalette(HandleRef p0,HandleRef p1)=>S.Set(p0,"Palette",p1);
internal static string DordeRo_Interop_Bitmap_ToDataURI__SWIG_0(HandleRef p0,int p1)=>default(string);
internal static string DordeRo_Interop_Bitmap_ToDataURI__SWIG_1(HandleRef p0)=>default(string);
internal static int DordeRo_Interop_Bitmap_Width_get(HandleRef p0)=>S.G<int>(p0,"Width");
internal static int DordeRo_Interop_Bitmap_XDpi_get(HandleRef p0)=>S.G<int>(p0,"XDpi");
internal static void DordeRo_Interop_Bitmap_XDpi_set(HandleRef p0,int p1)=>S.Set(p0,"XDpi",p1);
internal static int DordeRo_Interop_Bitmap_YDpi_get(HandleRef p0)=>S.G<int>(p0,"YDpi");
internal static void DordeRo_Interop_Bitmap_YDpi_set(HandleRef p0,int p1)=>S.Set(p0,"YDpi",p1);
internal static int DordeRo_Interop_Color_Compare(HandleRef p0,HandleRef p1)=>Tools.Cmp(p0,p1,"Alpha,Red,Green,Blue");
internal static int DordeRo_Interop_Color_CompareTo(HandleRef p0,HandleRef p1)=>Tools.Cmp(p0,p1,"Alpha,Red,Green,Blue");
internal static byte DordeRo_Interop_Color_getAlpha(HandleRef p0)=>S.G<byte>(p0,"Alpha");
internal static byte DordeRo_Interop_Color_getBlue(HandleRef p0)=>S.G<byte>(p0,"Blue");
internal static byte DordeRo_Interop_Color_getGreen(HandleRef p0)=>S.G<byte>(p0,"Green");
internal static int DordeRo_Interop_Color_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static byte DordeRo_Interop_Color_getRed(HandleRef p0)=>S.G<byte>(p0,"Red");
internal static void DordeRo_Interop_Color_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_Color_setAlpha(HandleRef p0,byte p1)=>S.Set(p0,"Alpha",p1);
internal static void DordeRo_Interop_Color_setBlue(HandleRef p0,byte p1)=>S.Set(p0,"Blue",p1);
internal static void DordeRo_Interop_Color_setGreen(HandleRef p0,byte p1)=>S.Set(p0,"Green",p1);
internal static void DordeRo_Interop_Color_setRed(HandleRef p0,byte p1)=>S.Set(p0,"Red",p1);
internal static void DordeRo_Interop_ColorsCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Interop_ColorsCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Interop_ColorsCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Interop_ColorsCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Interop_ColorsCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Interop_ColorsCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Interop_ColorsCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Interop_ColorsCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Interop_ColorsCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Interop_ColorsCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Interop_ColorsCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Interop_ColorsCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Interop_ColorsCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Interop_ColorsCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Interop_ColorsCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Interop_ColorsCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("ColorsCollection",p0,p1);
internal static void DordeRo_Interop_ColorsCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Interop_ColorsCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Interop_ColorsCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Interop_ColorsCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Interop_ColorsCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Interop_ColorsCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Interop_DateTime_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static void DordeRo_Interop_DateTime_OnMemorySizeChanged(HandleRef p0){}
internal static float DordeRo_Interop_Matrix_A(HandleRef p0)=>S.G<float>(p0,"A");
internal static float DordeRo_Interop_Matrix_B(HandleRef p0)=>S.G<float>(p0,"B");
internal static float DordeRo_Interop_Matrix_C(HandleRef p0)=>S.G<float>(p0,"C");
internal static void DordeRo_Interop_Matrix_Concat(HandleRef p0,HandleRef p1)=>Tools.Mul(p0,p1,p0);
internal static void DordeRo_Interop_Matrix_ConcatRight(HandleRef p0,HandleRef p1)=>Tools.Mul(p0,p0,p1);
internal static float DordeRo_Interop_Matrix_D(HandleRef p0)=>S.G<float>(p0,"D");
internal static int DordeRo_Interop_Matrix_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static double DordeRo_Interop_Matrix_GetSkew(HandleRef p0)=>S.G<double>(p0,"Skew");
internal static IntPtr DordeRo_Interop_Matrix_GetValues(HandleRef p0)=>S.G<IntPtr>(p0,"Values","FloatsArray");
internal static double DordeRo_Interop_Matrix_GetXRotation(HandleRef p0)=>S.G<double>(p0,"XRotation");
internal static double DordeRo_Interop_Matrix_GetXScale(HandleRef p0)=>S.G<double>(p0,"XScale");
internal static double DordeRo_Interop_Matrix_GetYRotation(HandleRef p0)=>S.G<double>(p0,"YRotation");
internal static double DordeRo_Interop_Matrix_GetYScale(HandleRef p0)=>S.G<double>(p0,"YScale");
internal static bool DordeRo_Interop_Matrix_Invert(HandleRef p0)=>default(bool);
internal static bool DordeRo_Interop_Matrix_IsFlipped(HandleRef p0)=>default(bool);
internal static bool DordeRo_Interop_Matrix_IsFlippedHor(HandleRef p0)=>default(bool);
internal static bool DordeRo_Interop_Matrix_IsFlippedVert(HandleRef p0)=>default(bool);
internal static bool DordeRo_Interop_Matrix_IsIdentity(HandleRef p0)=>default(bool);
internal static bool DordeRo_Interop_Matrix_IsOrthoBasis(HandleRef p0)=>default(bool);
internal static void DordeRo_Interop_Matrix_Multi__SWIG_0(HandleRef p0,double p1)=>Tools.Scale(p0,p1,p1,p1,p1);
internal static void DordeRo_Interop_Matrix_Multi__SWIG_1(HandleRef p0,double p1,double p2,double p3,double p4)=>Tools.Scale(p0,p1,p2,p3,p4);
internal static void DordeRo_Interop_Matrix_OnMemorySizeChanged(HandleRef p0){}
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_0(HandleRef p0,HandleRef p1)=>S.New("Size");
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_1(HandleRef p0,HandleRef p1)=>S.New("SizeF");
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_2(HandleRef p0,HandleRef p1)=>S.New("Point");
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_3(HandleRef p0,HandleRef p1)=>S.New("PointF");
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_4(HandleRef p0,HandleRef p1)=>S.New("Rectangle");
internal static IntPtr DordeRo_Interop_Matrix_Transform__SWIG_5(HandleRef p0,HandleRef p1)=>S.New("RectangleF");
internal static float DordeRo_Interop_Matrix_Tx(HandleRef p0)=>S.G<float>(p0,"Tx");
internal static float DordeRo_Interop_Matrix_Ty(HandleRef p0)=>S.G<float>(p0,"Ty");
internal static int DordeRo_Interop_Point_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Interop_Point_getX(HandleRef p0)=>S.G<int>(p0,"X");
internal static int DordeRo_Interop_Point_getY(HandleRef p0)=>S.G<int>(p0,"Y");
internal static void DordeRo_Interop_Point_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_Point_setX(HandleRef p0,int p1)=>S.Set(p0,"X",p1);
internal static void DordeRo_Interop_Point_setY(HandleRef p0,int p1)=>S.Set(p0,"Y",p1);
internal static int DordeRo_Interop_PointF_CompareTo(HandleRef p0,HandleRef p1)=>Tools.Cmp(p0,p1,"X,Y");
internal static int DordeRo_Interop_PointF_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static float DordeRo_Interop_PointF_getX(HandleRef p0)=>S.G<float>(p0,"X");
internal static float DordeRo_Interop_PointF_getY(HandleRef p0)=>S.G<float>(p0,"Y");
internal static void DordeRo_Interop_PointF_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_PointF_setX(HandleRef p0,float p1)=>S.Set(p0,"X",p1);
internal static void DordeRo_Interop_PointF_setY(HandleRef p0,float p1)=>S.Set(p0,"Y",p1);
internal static void DordeRo_Interop_PointFsCollection_Add(HandleRef p0,HandleRef p1)=>S.Add(p0,p1);
internal static void DordeRo_Interop_PointFsCollection_AddRange(HandleRef p0,HandleRef p1)=>S.InsertRange(p0,-1,p1);
internal static uint DordeRo_Interop_PointFsCollection_capacity(HandleRef p0)=>(uint)S.Count(p0);
internal static void DordeRo_Interop_PointFsCollection_Clear(HandleRef p0)=>S.Clear(p0);
internal static bool DordeRo_Interop_PointFsCollection_Contains(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false)>=0;
internal static IntPtr DordeRo_Interop_PointFsCollection_getitem(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Interop_PointFsCollection_getitemcopy(HandleRef p0,int p1)=>S.Item<IntPtr>(p0,p1);
internal static IntPtr DordeRo_Interop_PointFsCollection_GetRange(HandleRef p0,int p1,int p2)=>S.GetRange(p0,p1,p2);
internal static int DordeRo_Interop_PointFsCollection_IndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,false);
internal static void DordeRo_Interop_PointFsCollection_Insert(HandleRef p0,int p1,HandleRef p2)=>S.Insert(p0,p1,p2);
internal static void DordeRo_Interop_PointFsCollection_InsertRange(HandleRef p0,int p1,HandleRef p2)=>S.InsertRange(p0,p1,p2);
internal static int DordeRo_Interop_PointFsCollection_LastIndexOf(HandleRef p0,HandleRef p1)=>S.IndexOf(p0,p1,true);
internal static bool DordeRo_Interop_PointFsCollection_Remove(HandleRef p0,HandleRef p1)=>S.Remove(p0,p1);
internal static void DordeRo_Interop_PointFsCollection_RemoveAt(HandleRef p0,int p1)=>S.RemoveRange(p0,p1,1);
internal static void DordeRo_Interop_PointFsCollection_RemoveRange(HandleRef p0,int p1,int p2)=>S.RemoveRange(p0,p1,p2);
internal static IntPtr DordeRo_Interop_PointFsCollection_Repeat(HandleRef p0,int p1)=>S.Repeat("PointFsCollection",p0,p1);
internal static void DordeRo_Interop_PointFsCollection_reserve(HandleRef p0,uint p1){}
internal static void DordeRo_Interop_PointFsCollection_Reverse__SWIG_0(HandleRef p0)=>S.Reverse(p0,0,-1);
internal static void DordeRo_Interop_PointFsCollection_Reverse__SWIG_1(HandleRef p0,int p1,int p2)=>S.Reverse(p0,p1,p2);
internal static void DordeRo_Interop_PointFsCollection_setitem(HandleRef p0,int p1,HandleRef p2)=>S.SetItem(p0,p1,p2);
internal static void DordeRo_Interop_PointFsCollection_SetRange(HandleRef p0,int p1,HandleRef p2)=>S.SetRange(p0,p1,p2);
internal static uint DordeRo_Interop_PointFsCollection_size(HandleRef p0)=>(uint)S.Count(p0);
internal static int DordeRo_Interop_Rectangle_getBottom(HandleRef p0)=>S.G<int>(p0,"Bottom");
internal static int DordeRo_Interop_Rectangle_getHeight(HandleRef p0)=>S.G<int>(p0,"Bottom")-S.G<int>(p0,"Top");
internal static int DordeRo_Interop_Rectangle_getLeft(HandleRef p0)=>S.G<int>(p0,"Left");
internal static int DordeRo_Interop_Rectangle_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Interop_Rectangle_getRight(HandleRef p0)=>S.G<int>(p0,"Right");
internal static int DordeRo_Interop_Rectangle_getTop(HandleRef p0)=>S.G<int>(p0,"Top");
internal static int DordeRo_Interop_Rectangle_getWidth(HandleRef p0)=>S.G<int>(p0,"Right")-S.G<int>(p0,"Left");
internal static void DordeRo_Interop_Rectangle_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_Rectangle_setBottom(HandleRef p0,int p1)=>S.Set(p0,"Bottom",p1);
internal static void DordeRo_Interop_Rectangle_setLeft(HandleRef p0,int p1)=>S.Set(p0,"Left",p1);
internal static void DordeRo_Interop_Rectangle_setRight(HandleRef p0,int p1)=>S.Set(p0,"Right",p1);
internal static void DordeRo_Interop_Rectangle_setTop(HandleRef p0,int p1)=>S.Set(p0,"Top",p1);
internal static int DordeRo_Interop_RectangleF_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static void DordeRo_Interop_RectangleF_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Interop_Size_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Interop_Size_getX(HandleRef p0)=>S.G<int>(p0,"X");
internal static int DordeRo_Interop_Size_getY(HandleRef p0)=>S.G<int>(p0,"Y");
internal static void DordeRo_Interop_Size_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_Size_setX(HandleRef p0,int p1)=>S.Set(p0,"X",p1);
internal static void DordeRo_Interop_Size_setY(HandleRef p0,int p1)=>S.Set(p0,"Y",p1);
internal static int DordeRo_Interop_SizeF_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static float DordeRo_Interop_SizeF_getX(HandleRef p0)=>S.G<float>(p0,"X");
internal static float DordeRo_Interop_SizeF_getY(HandleRef p0)=>S.G<float>(p0,"Y");
internal static void DordeRo_Interop_SizeF_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_SizeF_setX(HandleRef p0,float p1)=>S.Set(p0,"X",p1);
internal static void DordeRo_Interop_SizeF_setY(HandleRef p0,float p1)=>S.Set(p0,"Y",p1);
internal static int DordeRo_Interop_TimeSpan_getHour(HandleRef p0)=>S.G<int>(p0,"Seconds")/3600;
internal static int DordeRo_Interop_TimeSpan_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static int DordeRo_Interop_TimeSpan_getMinute(HandleRef p0)=>S.G<int>(p0,"Seconds")/60%60;
internal static int DordeRo_Interop_TimeSpan_getSecond(HandleRef p0)=>S.G<int>(p0,"Seconds")%60;
internal static int DordeRo_Interop_TimeSpan_getTotalMinutes(HandleRef p0)=>S.G<int>(p0,"Seconds")/60;
internal static int DordeRo_Interop_TimeSpan_getTotalSeconds(HandleRef p0)=>S.G<int>(p0,"Seconds");
internal static void DordeRo_Interop_TimeSpan_OnMemorySizeChanged(HandleRef p0){}
internal static int DordeRo_Interop_Uri_GetMemorySize(HandleRef p0)=>S.G<int>(p0,"MemorySize");
internal static string DordeRo_Interop_Uri_getUri(HandleRef p0)=>S.G<string>(p0,"Uri");
internal static void DordeRo_Interop_Uri_OnMemorySizeChanged(HandleRef p0){}
internal static void DordeRo_Interop_Uri_setUri(HandleRef p0,string p1)=>S.Set(p0,"Uri",p1);
internal static IntPtr new_DordeRo_Interop_Bitmap__SWIG_0()=>S.New("Bitmap");
internal static IntPtr new_DordeRo_Interop_Color__SWIG_0()=>S.New("Color");
internal static IntPtr new_DordeRo_Interop_Color__SWIG_1(byte p0,byte p1,byte p2,byte p3)=>S.Ref(Tools.Val("Color","Red,Green,Blue,Alpha",p0,p1,p2,p3));
internal static IntPtr new_DordeRo_Interop_Color__SWIG_2(uint p0)=>S.Ref(Tools.Val("Color","Alpha,Red,Green,Blue",(byte)(p0>>24),(byte)(p0>>16),(byte)(p0>>8),(byte)p0));
internal static IntPtr new_DordeRo_Interop_ColorsCollection__SWIG_0()=>S.New("ColorsCollection");
internal static IntPtr new_DordeRo_Interop_ColorsCollection__SWIG_1(HandleRef p0)=>S.Copy("ColorsCollection",p0);
internal static IntPtr new_DordeRo_Interop_ColorsCollection__SWIG_2(int p0)=>S.New("ColorsCollection");
internal static IntPtr new_DordeRo_Interop_Matrix__SWIG_0()=>S.Ref(Tools.Val("Matrix","A,B,C,D,Tx,Ty",1.0,0.0,0.0,1.0,0.0,0.0));
internal static IntPtr new_DordeRo_Interop_Matrix__SWIG_1(double p0,double p1,double p2,double p3,double p4,double p5)=>S.Ref(Tools.Val("Matrix","A,B,C,D,Tx,Ty",p0,p1,p2,p3,p4,p5));
internal static IntPtr new_DordeRo_Interop_Point__SWIG_0()=>S.New("Point");
internal static IntPtr new_DordeRo_Interop_Point__SWIG_1(HandleRef p0)=>S.Ref(Tools.Put(new Obj("Point"),p0));
internal static IntPtr new_DordeRo_Interop_Point__SWIG_2(int p0,int p1)=>S.Ref(Tools.Val("Point","X,Y",p0,p1));
internal static IntPtr new_DordeRo_Interop_PointF__SWIG_0()=>S.New("PointF");
internal static IntPtr new_DordeRo_Interop_PointF__SWIG_1(float p0,float p1)=>S.Ref(Tools.Val("PointF","X,Y",p0,p1));
internal static IntPtr new_DordeRo_Interop_PointFsCollection__SWIG_0()=>S.New("PointFsCollection");
internal static IntPtr new_DordeRo_Interop_PointFsCollection__SWIG_1(HandleRef p0)=>S.Copy("PointFsCollection",p0);
internal static IntPtr new_DordeRo_Interop_PointFsCollection__SWIG_2(int p0)=>S.New("PointFsCollection");
internal static IntPtr new_DordeRo_Interop_Rectangle__SWIG_0()=>S.New("Rectangle");
internal static IntPtr new_DordeRo_Interop_Rectangle__SWIG_1(int p0,int p1,int p2,int p3)=>S.Ref(Tools.Val("Rectangle","Left,Top,Right,Bottom",p0,p1,p2,p3));
internal static IntPtr new_DordeRo_Interop_RectangleF__SWIG_0()=>S.New("RectangleF");
internal static IntPtr new_DordeRo_Interop_Size__SWIG_0()=>S.New("Size");
internal static IntPtr new_DordeRo_Interop_Size__SWIG_1(HandleRef p0)=>S.Ref(Tools.Put(new Obj("Size"),p0));
internal static IntPtr new_DordeRo_Interop_Size__SWIG_2(int p0,int p1)=>S.Ref(Tools.Val("Size","X,Y",p0,p1));
internal static IntPtr new_DordeRo_Interop_SizeF__SWIG_0()=>S.New("SizeF");
internal static IntPtr new_DordeRo_Interop_SizeF__SWIG_1(float p0,float p1)=>S.Ref(Tools.Val("SizeF","X,Y",p0,p1));
internal static IntPtr new_DordeRo_Interop_TimeSpan__SWIG_0()=>S.New("TimeSpan");
internal static IntPtr new_DordeRo_Interop_TimeSpan__SWIG_1(int p0,int p1,int p2)=>S.Ref(Tools.Val("TimeSpan","Seconds",p0*3600+p1*60+p2));
internal static IntPtr new_DordeRo_Interop_TimeSpan__SWIG_2(int p0)=>S.Ref(Tools.Val("TimeSpan","Seconds",p0));
internal static IntPtr new_DordeRo_Interop_Uri__SWIG_0()=>S.New("Uri");
internal static IntPtr new_DordeRo_Interop_Uri__SWIG_1(string p0)=>S.Ref(Tools.Val("Uri","Uri",p0));
}
