// Stand-in for the native engine (libDordeRoNative): the converters. Each conversion writes its target
// from the source PDF's own text (PdfPig): docx, xlsx and pptx through OpenXml, txt, html, json,
// markdown, csv, sql and rtf as text; images are blank and of page size (rendering is not rebuilt);
// PDF to PDF re-saves with the text watermark and PDF to PDF/A marks the file PDF/A (PDFsharp).
// Progress and warnings go back through the director callbacks the wrappers connected.
using System;
using System.Runtime.InteropServices;
using S = DordeRo.NativeStandIn.Store;
using C = DordeRo.NativeStandIn.Conv;

partial class DordeRoNativePINVOKE {
internal static void DordeRo_Converters_PdfToWordConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToWordConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToWordConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToWordConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToWordConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToWordConverter_AddSourceFileSwigExplicitPdfToWordConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToWordConverter_AddSourceFileSwigExplicitPdfToWordConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToWordConverter_ConvertToSwigExplicitPdfToWordConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToWordConverter_GetOutputFileExtensionSwigExplicitPdfToWordConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToWordConverter_GetSourceFileExtensionSwigExplicitPdfToWordConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToWordConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToWordConverter_ConvertSwigExplicitPdfToWordConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToWordConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToWordConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToWordConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToWordConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToExcelConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToExcelConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToExcelConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToExcelConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToExcelConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToExcelConverter_AddSourceFileSwigExplicitPdfToExcelConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToExcelConverter_AddSourceFileSwigExplicitPdfToExcelConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToExcelConverter_ConvertToSwigExplicitPdfToExcelConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToExcelConverter_GetOutputFileExtensionSwigExplicitPdfToExcelConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToExcelConverter_GetSourceFileExtensionSwigExplicitPdfToExcelConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToExcelConverter_ConvertSwigExplicitPdfToExcelConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToExcelConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToExcelConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToExcelConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToPowerPointConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPowerPointConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPowerPointConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPowerPointConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPowerPointConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPowerPointConverter_AddSourceFileSwigExplicitPdfToPowerPointConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPowerPointConverter_AddSourceFileSwigExplicitPdfToPowerPointConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPowerPointConverter_ConvertToSwigExplicitPdfToPowerPointConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPowerPointConverter_GetOutputFileExtensionSwigExplicitPdfToPowerPointConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPowerPointConverter_GetSourceFileExtensionSwigExplicitPdfToPowerPointConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToPowerPointConverter_ConvertSwigExplicitPdfToPowerPointConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToPowerPointConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToPowerPointConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToPowerPointConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToHtmlConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToHtmlConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToHtmlConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToHtmlConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToHtmlConverter_AddSourceFileSwigExplicitPdfToHtmlConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToHtmlConverter_AddSourceFileSwigExplicitPdfToHtmlConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToHtmlConverter_ConvertToSwigExplicitPdfToHtmlConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToHtmlConverter_GetOutputFileExtensionSwigExplicitPdfToHtmlConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToHtmlConverter_GetSourceFileExtensionSwigExplicitPdfToHtmlConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToHtmlConverter_ConvertSwigExplicitPdfToHtmlConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToHtmlConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToHtmlConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToHtmlConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToTextConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToTextConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToTextConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToTextConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToTextConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToTextConverter_AddSourceFileSwigExplicitPdfToTextConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToTextConverter_AddSourceFileSwigExplicitPdfToTextConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToTextConverter_ConvertToSwigExplicitPdfToTextConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToTextConverter_GetOutputFileExtensionSwigExplicitPdfToTextConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToTextConverter_GetSourceFileExtensionSwigExplicitPdfToTextConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToTextConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToTextConverter_ConvertSwigExplicitPdfToTextConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToTextConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToTextConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToTextConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToTextConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToJsonConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToJsonConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToJsonConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToJsonConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToJsonConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToJsonConverter_AddSourceFileSwigExplicitPdfToJsonConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToJsonConverter_AddSourceFileSwigExplicitPdfToJsonConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToJsonConverter_ConvertToSwigExplicitPdfToJsonConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToJsonConverter_GetOutputFileExtensionSwigExplicitPdfToJsonConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToJsonConverter_GetSourceFileExtensionSwigExplicitPdfToJsonConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToJsonConverter_ConvertSwigExplicitPdfToJsonConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToJsonConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToJsonConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToJsonConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToMarkdownConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToMarkdownConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToMarkdownConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToMarkdownConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToMarkdownConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToMarkdownConverter_AddSourceFileSwigExplicitPdfToMarkdownConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToMarkdownConverter_AddSourceFileSwigExplicitPdfToMarkdownConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToMarkdownConverter_ConvertToSwigExplicitPdfToMarkdownConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToMarkdownConverter_GetOutputFileExtensionSwigExplicitPdfToMarkdownConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToMarkdownConverter_GetSourceFileExtensionSwigExplicitPdfToMarkdownConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToMarkdownConverter_ConvertSwigExplicitPdfToMarkdownConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToMarkdownConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToMarkdownConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToMarkdownConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToPdfConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPdfConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPdfConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPdfConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPdfConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPdfConverter_AddSourceFileSwigExplicitPdfToPdfConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPdfConverter_AddSourceFileSwigExplicitPdfToPdfConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPdfConverter_ConvertToSwigExplicitPdfToPdfConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPdfConverter_GetOutputFileExtensionSwigExplicitPdfToPdfConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPdfConverter_GetSourceFileExtensionSwigExplicitPdfToPdfConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToPdfConverter_ConvertSwigExplicitPdfToPdfConverter__SWIG_0(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_1(string p0,string p1)=>C.Static("PdfToPdfConverter",p0,p1,false);
internal static int DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_2(string p0,string p1,bool p2)=>C.Static("PdfToPdfConverter",p0,p1,p2);
internal static void DordeRo_Converters_PdfToDataConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToDataConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToDataConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToDataConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToDataConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToDataConverter_AddSourceFileSwigExplicitPdfToDataConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToDataConverter_AddSourceFileSwigExplicitPdfToDataConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToDataConverter_ConvertToSwigExplicitPdfToDataConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToDataConverter_GetOutputFileExtensionSwigExplicitPdfToDataConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToDataConverter_GetSourceFileExtensionSwigExplicitPdfToDataConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToDataConverter_Convert(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToDataConverter_ConvertSwigExplicitPdfToDataConverter(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToImageConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToImageConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToImageConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToImageConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToImageConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToImageConverter_AddSourceFileSwigExplicitPdfToImageConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToImageConverter_AddSourceFileSwigExplicitPdfToImageConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToImageConverter_ConvertToSwigExplicitPdfToImageConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToImageConverter_GetOutputFileExtensionSwigExplicitPdfToImageConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToImageConverter_GetSourceFileExtensionSwigExplicitPdfToImageConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToImageConverter_Convert(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToImageConverter_ConvertSwigExplicitPdfToImageConverter(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToPdfAConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPdfAConverter_GetOutputFileExtension(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPdfAConverter_GetSourceFileExtension(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPdfAConverter_AddSourceFileSwigExplicitPdfToPdfAConverter__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_AddSourceFileSwigExplicitPdfToPdfAConverter__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static int DordeRo_Converters_PdfToPdfAConverter_ConvertToSwigExplicitPdfToPdfAConverter(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static string DordeRo_Converters_PdfToPdfAConverter_GetOutputFileExtensionSwigExplicitPdfToPdfAConverter(HandleRef p0)=>C.Ext(p0);
internal static string DordeRo_Converters_PdfToPdfAConverter_GetSourceFileExtensionSwigExplicitPdfToPdfAConverter(HandleRef p0)=>".pdf";
internal static void DordeRo_Converters_PdfToPdfAConverter_Convert(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_PdfToPdfAConverter_ConvertSwigExplicitPdfToPdfAConverter(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_Converter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_Converter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static void DordeRo_Converters_Converter_Convert(HandleRef p0)=>C.Run(p0);
internal static void DordeRo_Converters_GarmeVex_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_GarmeVex_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static void DordeRo_Converters_GarmeVex_Convert(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_GarmeVex_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_AddSourceFile__SWIG_0(HandleRef p0,string p1)=>C.Add(p0,p1);
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_AddSourceFile__SWIG_1(HandleRef p0,HandleRef p1)=>C.AddDoc(p0,p1);
internal static void DordeRo_Converters_PdfToOfficeDocumentConverter_Convert(HandleRef p0)=>C.Run(p0);
internal static int DordeRo_Converters_PdfToOfficeDocumentConverter_ConvertTo(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static int DordeRo_Converters_Converter_ConvertTo__SWIG_0(HandleRef p0,string p1)=>C.To(p0,p1,S.G<int>(p0,"OverwriteMode")==1);
internal static int DordeRo_Converters_Converter_ConvertTo__SWIG_1(HandleRef p0,string p1,bool p2)=>C.To(p0,p1,p2);
internal static void DordeRo_Converters_Converter_AddSourceFiles(HandleRef p0,HandleRef p1){foreach(var f in S.O(p1)?.Items??new System.Collections.Generic.List<object>())C.Add(p0,(string)f);}
internal static void DordeRo_Converters_Converter_ClearSourceFiles(HandleRef p0)=>C.Src(S.O(p0))?.Clear();
internal static void DordeRo_Converters_Converter_Cancel(HandleRef p0)=>S.Set(p0,"#cancel",true);
internal static bool DordeRo_Converters_Converter_IsCanceled(HandleRef p0)=>S.G<bool>(p0,"#cancel");
internal static int DordeRo_Converters_PdfToPdfConverter_Convert__SWIG_3(string p0,string p1,bool p2,string p3)=>C.Static("PdfToPdfConverter",p0,p1,p2,p3);
internal static void DordeRo_Converters_PdfToPdfAConverter_Validate__SWIG_0(HandleRef p0)=>C.Validate(p0,S.G<int>(p0,"ValidationMode"));
internal static void DordeRo_Converters_PdfToPdfAConverter_Validate__SWIG_1(HandleRef p0,int p1)=>C.Validate(p0,p1);
internal static void DordeRo_Converters_PdfToPdfAConverter_Verify(HandleRef p0)=>C.Validate(p0,0);
internal static IntPtr new_DordeRo_Pdf_Reports_PdfAReport(string p0)=>S.Ref(C.Report(new[]{p0},0,null));
internal static void DordeRo_Pdf_Reports_PdfAReport_Save(HandleRef p0,string p1)=>C.SaveReport(S.O(p0),p1);
internal static string DordeRo_Pdf_Reports_PdfAProblem_ToString(HandleRef p0)=>S.G<string>(p0,"Clause")+": "+S.G<string>(p0,"Description");
internal static IntPtr new_DordeRo_Converters_Plumbing_ConversionResult(string p0,int p1)=>C.Result(p0,p1);
internal static void DordeRo_Converters_Plumbing_ConversionResult_AddResult(HandleRef p0,string p1,bool p2)=>C.AddResult(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_IConversionResult_AddResult(HandleRef p0,string p1,bool p2)=>C.AddResult(p0,p1,p2);
internal static void DordeRo_Converters_Plumbing_ConversionResult_AddTemporaryFile(HandleRef p0,string p1)=>C.AddTemp(p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResult_AddTemporaryFile(HandleRef p0,string p1)=>C.AddTemp(p0,p1);
internal static void DordeRo_Converters_Plumbing_ConversionResult_AddTemporaryFolder(HandleRef p0,string p1)=>C.AddTemp(p0,p1);
internal static void DordeRo_Converters_Plumbing_IConversionResult_AddTemporaryFolder(HandleRef p0,string p1)=>C.AddTemp(p0,p1);
internal static bool DordeRo_Converters_Plumbing_ConversionResult_RemoveTemporary(HandleRef p0,string p1)=>C.RemoveTemp(p0,p1);
internal static bool DordeRo_Converters_Plumbing_IConversionResult_RemoveTemporary(HandleRef p0,string p1)=>C.RemoveTemp(p0,p1);
}

namespace DordeRo.NativeStandIn {
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;
  using DocumentFormat.OpenXml.Packaging;
  using PdfSharp.Drawing;
  using PdfSharp.Pdf.IO;
  using System.Xml.Linq;
  using Pig = UglyToad.PdfPig;
  using W = DocumentFormat.OpenXml.Wordprocessing;
  using X = DocumentFormat.OpenXml.Spreadsheet;

  /// <summary>A PDF's text (in reading order, per page) and page sizes in points, read with PdfPig.</summary>
  internal sealed class PdfText {
    public readonly List<string> Text = new List<string>();
    public readonly List<double[]> Size = new List<double[]>();
    public PdfText(byte[] b, string pw, Func<int, List<int>> range = null) {
      using (var d = Pig.PdfDocument.Open(b, new Pig.ParsingOptions { Password = pw ?? "" })) {
        int n = d.NumberOfPages; var pages = range?.Invoke(n);
        if (pages == null || pages.Count == 0) pages = Enumerable.Range(1, n).ToList();
        foreach (var i in pages.Where(i => i >= 1 && i <= n)) {
          var p = d.GetPage(i);
          Text.Add(Pig.DocumentLayoutAnalysis.TextExtractor.ContentOrderTextExtractor.GetText(p));
          Size.Add(new[] { p.Width, p.Height });
        }
      }
    }
    /// <summary>Each page's lines, without characters that no text format takes.</summary>
    public List<string[]> Lines() => Text.Select(s => new string(s.Where(c => c >= ' ' || c == '\n' || c == '\t').ToArray()).Split('\n')).ToList();
  }

  /// <summary>PDFsharp draws text only with a font it is given: the first TrueType font on the system.</summary>
  internal sealed class ConvFonts : PdfSharp.Fonts.IFontResolver {
    internal static void Use() { if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null) PdfSharp.Fonts.GlobalFontSettings.FontResolver = new ConvFonts(); }
    public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new PdfSharp.Fonts.FontResolverInfo("System");
    public byte[] GetFont(string faceName) => File.ReadAllBytes(new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }
      .Where(Directory.Exists).SelectMany(f => Directory.EnumerateFiles(f, "*.ttf", SearchOption.AllDirectories)).First());
  }

  /// <summary>The converters' engine side: sources, targets, statuses (ConversionStatus values) and results.</summary>
  internal static class Conv {
    public static T P<T>(Obj o, string k) { object v = null; if (o != null) lock (o) o.Props.TryGetValue(k, out v); return Store.Out<T>(v); }
    public static Obj PO(Obj o, string k) { object v = null; if (o != null) lock (o) o.Props.TryGetValue(k, out v); return v as Obj; }
    public static Obj Sub(Obj o, string k, string cls) { lock (o) { if (!(o.Props.TryGetValue(k, out var v) && v is Obj r)) o.Props[k] = r = new Obj(cls); return r; } }

    /// <summary>A result built by the code: its Paths the files added, its temporaries the paths added as temporary until removed.</summary>
    public static IntPtr Result(string src, int status) => Store.Ref(new Obj("ConversionResult") { Props = { ["Source"] = src, ["Status"] = status } });
    public static void AddResult(HandleRef h, string path, bool temporary) { var o = Store.O(h); if (o == null) return; Sub(o, "Paths", "StringsArray").Items.Add(path); if (temporary) AddTemp(h, path); }
    public static void AddTemp(HandleRef h, string path) { var o = Store.O(h); if (o != null) Sub(o, "#temp", "StringsArray").Items.Add(path); }
    public static bool RemoveTemp(HandleRef h, string path) { var o = Store.O(h); return o != null && Sub(o, "#temp", "StringsArray").Items.Remove(path); }

    /// <summary>The sources: paths, or document objects (converted from their current bytes).</summary>
    public static List<object> Src(Obj o) { if (o == null) return null; lock (o) { if (!o.Props.TryGetValue("#src", out var v)) o.Props["#src"] = v = new List<object>(); return (List<object>)v; } }
    public static void Add(HandleRef h, string path) {
      var o = Store.O(h); var d = P<string>(o, "SourceDirectory");
      Src(o)?.Add(string.IsNullOrEmpty(d) || string.IsNullOrEmpty(path) || Path.IsPathRooted(path) ? path : Path.Combine(d, path));
    }
    public static void AddDoc(HandleRef h, HandleRef doc) { var d = Store.O(doc); if (d != null) Src(Store.O(h))?.Add(d); }
    static string Name(object s) => s as string ?? P<string>(s as Obj, "Path");
    static byte[] Bytes(object s) => (s as Obj)?.Props.TryGetValue("#bytes", out var b) == true ? (byte[])b : File.ReadAllBytes(Name(s));

    /// <summary>The target format; an older PdfToXConverterBase class converts as its PdfToXConverter.</summary>
    static string Kind(Obj o) {
      switch (o.Cls.Replace("ConverterBase", "Converter")) {
        case "PdfToWordConverter": var t = P<int>(o, "OutputType"); return t == 1 ? "rtf" : t == 2 ? "txt" : t == 5 ? "json" : "docx";
        case "PdfToExcelConverter": return "xlsx";
        case "PdfToPowerPointConverter": return "pptx";
        case "PdfToHtmlConverter": return "html";
        case "PdfToJsonConverter": return "json";
        case "PdfToMarkdownConverter": return "md";
        case "PdfToDataConverter": return new[] { "csv", "xlsx", "sql", "mssql" }[P<int>(o, "ExportFormat") & 3];
        case "PdfToImageConverter": return "image";
        case "PdfToPdfConverter": return "pdf";
        case "PdfToPdfAConverter": return "pdfa";
        default: return "txt";
      }
    }
    static string Img(Obj o, string dst) {
      var t = P<int>(o, "OutputType");
      if (t > 0 && t < 6) return new[] { "", "bmp", "jpg", "png", "tif", "gif" }[t];
      var e = Path.GetExtension(dst ?? "").TrimStart('.').ToLowerInvariant();
      return e == "jpeg" ? "jpg" : e == "tiff" ? "tif" : e == "" ? "png" : e;
    }
    public static string Ext(HandleRef h) {
      var o = Store.O(h); var k = o == null ? "txt" : Kind(o);
      return "." + (k == "image" ? Img(o, null) : k.StartsWith("pdf") ? "pdf" : k == "mssql" ? "sql" : k);
    }
    static string Suffix(string dst, int n) => Path.Combine(Path.GetDirectoryName(dst) ?? "", Path.GetFileNameWithoutExtension(dst) + "_" + n + Path.GetExtension(dst));

    public static int To(HandleRef h, string dst, bool overwrite) { var o = Store.O(h); return o == null ? 255 : Go(o, (i, n) => i == 0 ? dst : Suffix(dst, i + 1), overwrite); }
    /// <summary>Convert(): each source to OutputDirectory (else its own folder) under its own name, or the one OverrideOutputFileName gave;
    /// a target that would be the source itself is renamed (suffix _1), so the source stays.</summary>
    public static void Run(HandleRef h) {
      var o = Store.O(h); if (o == null) return; var ext = Ext(h); var dir = P<string>(o, "OutputDirectory"); var named = P<string>(o, "OverrideOutputFileName");
      Func<string, string, string> apart = (t, n) => string.Equals(Path.GetFullPath(t), Path.GetFullPath(n), StringComparison.OrdinalIgnoreCase) ? Suffix(t, 1) : t;
      Go(o, (i, n) => apart(Path.Combine(string.IsNullOrEmpty(dir) ? Path.GetDirectoryName(n) ?? "" : dir, (string.IsNullOrEmpty(named) ? Path.GetFileNameWithoutExtension(n) + ext : named)), n), P<int>(o, "OverwriteMode") == 1);
    }
    public static int Static(string cls, string src, string dst, bool overwrite, string ocrLanguage = null) {
      var o = new Obj(cls); if (ocrLanguage != null) o.Props["OcrLanguage"] = ocrLanguage; Src(o).Add(src);
      return Go(o, (i, n) => dst, overwrite);
    }

    /// <summary>Converts every source, fills Results (one result per source, its Paths the files written) and returns the last failure, else Success; PDF/A also keeps the sources' Report.</summary>
    static int Go(Obj o, Func<int, string, string> target, bool overwrite) {
      var src = Src(o); var res = Sub(o, "Results", "IConversionResultsCollection");
      lock (res) res.Items.Clear();
      if (src.Count == 0) return 255;
      int st = 0; var rep = Kind(o) == "pdfa" ? Report(src, P<int>(o, "ValidationMode"), P<string>(o, "Password")) : null;
      if (rep != null) lock (o) o.Props["Report"] = rep;
      for (int i = 0; i < src.Count; i++) {
        var name = Name(src[i]); var paths = new List<string>();
        int s = One(o, src[i], name == null ? null : target(i, name), overwrite, paths);
        var r = new Obj(rep != null ? "PdfAConversionResult" : "ConversionResult"); var pa = new Obj("StringsArray");
        pa.Items.AddRange(paths); r.Props["Paths"] = pa; r.Props["Source"] = name; r.Props["Status"] = s;
        if (rep != null) { r.Props["PdfType"] = 3; r.Props["PdfAStatus"] = s != 0 ? 1 : Problems(rep, name) == 0 ? 0 : 2; }
        lock (res) res.Items.Add(r);
        if (s != 0) st = s;
      }
      return st;
    }

    static int One(Obj o, object src, string dst, bool overwrite, List<string> paths) {
      if (P<bool>(o, "#cancel")) return 1;
      if (string.IsNullOrEmpty(dst)) return 255;
      if (File.Exists(dst) && !overwrite && Kind(o) != "image") return 14; // page images: their own files are checked below
      byte[] b;
      try { b = Bytes(src); } catch (Exception) { return 6; }
      var pw = P<string>(o, "Password");
      try {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(dst)));
        var k = Kind(o);
        if (k.StartsWith("pdf")) { Pdf(o, b, pw, dst, k == "pdfa"); paths.Add(dst); return 0; }
        var t = new PdfText(b, pw, n => Range(o, n));
        if (k == "image" && !overwrite && PageFiles(o, t, dst).Any(File.Exists)) return 14;
        for (int i = 0; i < t.Text.Count; i++) {
          Fire(o, "SwigDirectorMethodOnProgress", new Obj("ProgressEventArgs") { Props = { ["Progress"] = i + 1, ["MaxProgress"] = t.Text.Count, ["StatusDescription"] = "Page " + (i + 1) } });
          if (t.Text[i].Trim().Length == 0) Fire(o, "SwigDirectorMethodOnWarning", new Obj("WarningEventArgs") { Props = { ["Message"] = "Page " + (i + 1) + " has no text" } });
        }
        if (P<bool>(o, "#cancel")) return 1;
        Write(o, k, t, dst, paths);
        return 0;
      }
      catch (Pig.Exceptions.PdfDocumentEncryptedException) { return 31; }
      catch (PdfReaderException) { return 31; }
      catch (IOException) { return 6; }
      catch (Exception) { return 5; }
    }

    internal static List<int> Range(Obj o, int n) {
      var pr = PO(o, "PageRange");
      var a = pr == null ? null : Store.O(DordeRoNativePINVOKE.DordeRo_PageRange_ToArray(new HandleRef(null, Store.Ref(pr)), n));
      return a?.Items.Select(System.Convert.ToInt32).ToList();
    }

    /// <summary>Calls the director callback the wrapper connected: OnProgress/OnWarning, or the older classes' FireProgress/FireWarning.</summary>
    static void Fire(Obj o, string method, Obj args) {
      var d = P<Delegate[]>(o, "#director")?.FirstOrDefault(x => x != null && (x.Method.Name == method || x.Method.Name == method.Replace("MethodOn", "Fire")));
      try { d?.DynamicInvoke(Store.Ref(args)); } catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
    }

    static void Write(Obj o, string k, PdfText t, string dst, List<string> paths) {
      var pages = t.Lines();
      if (k == "image") { Images(o, t, dst, paths); return; }
      if (k == "docx") Docx(pages, dst);
      else if (k == "xlsx") Xlsx(pages, dst);
      else if (k == "pptx") Pptx(pages, t.Size, dst);
      else File.WriteAllText(dst, TextOf(k, pages, t.Size, Path.GetFileNameWithoutExtension(dst), new[] { Environment.NewLine, "\r\n", "\n" }[P<int>(o, "LineTerminator") % 3]), new UTF8Encoding(false));
      paths.Add(dst);
    }

    /// <summary>RebaseHtml: the links (href, src) in the HTML file that point into oldFolder point into newFolder.</summary>
    public static void Rebase(string path, string from, string to) {
      if (string.IsNullOrEmpty(from)) return;
      File.WriteAllText(path, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(path), "((?:href|src)\\s*=\\s*[\"'])" + System.Text.RegularExpressions.Regex.Escape(from), m => m.Groups[1].Value + to, System.Text.RegularExpressions.RegexOptions.IgnoreCase), new UTF8Encoding(false));
    }

    static string[] Cells(string line) => System.Text.RegularExpressions.Regex.Split(line.Trim(), @"\t|\s{2,}");
    static string J(string s) => "\"" + string.Concat(s.Select(c => c == '"' || c == '\\' ? "\\" + c : c < ' ' ? "\\u" + ((int)c).ToString("x4") : c.ToString())) + "\"";
    static string Esc(string s) => System.Security.SecurityElement.Escape(s);

    public static string TextOf(string k, List<string[]> pages, List<double[]> size, string title, string nl) {
      var sb = new StringBuilder(); int row = 0;
      if (k == "html") sb.Append("<!DOCTYPE html>" + nl + "<html><head><meta charset=\"utf-8\"><title>" + Esc(title) + "</title></head><body>" + nl);
      if (k == "json") sb.Append("{\"pages\":[");
      if (k == "rtf") sb.Append("{\\rtf1\\ansi\\deff0 ");
      if (k.EndsWith("sql")) sb.Append("CREATE TABLE pdf_data (page INT, line INT, text " + (k == "sql" ? "TEXT" : "NVARCHAR(MAX)") + ");" + nl);
      for (int i = 0; i < pages.Count; i++) {
        var ls = pages[i];
        switch (k) {
          case "txt": sb.Append(i > 0 ? "\f" : "").Append(string.Concat(ls.Select(l => l + nl))); break;
          case "md": sb.Append("## Page " + (i + 1) + nl + nl).Append(string.Concat(ls.Where(l => l.Trim() != "").Select(l => l + "  " + nl))).Append(nl); break;
          case "html": sb.Append("<div class=\"page\" id=\"page" + (i + 1) + "\">" + nl).Append(string.Concat(ls.Select(l => "<p>" + Esc(l) + "</p>" + nl))).Append("</div>" + nl); break;
          case "json": sb.Append(i > 0 ? "," : "").Append("{\"page\":" + (i + 1) + ",\"width\":" + size[i][0].ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"height\":" + size[i][1].ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"lines\":[" + string.Join(",", ls.Select(J)) + "]}"); break;
          case "rtf": sb.Append(i > 0 ? "\\page " : "").Append(string.Concat(ls.Select(l => string.Concat(l.Select(c => c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? "\\u" + (short)c + "?" : c.ToString())) + "\\par" + nl))); break;
          case "csv": foreach (var l in ls.Where(l => l.Trim() != "")) sb.Append(string.Join(",", Cells(l).Select(c => c.IndexOfAny(new[] { ',', '"' }) >= 0 ? "\"" + c.Replace("\"", "\"\"") + "\"" : c))).Append(nl); break;
          default: foreach (var l in ls) sb.Append("INSERT INTO pdf_data VALUES (" + (i + 1) + ", " + ++row + ", " + (k == "sql" ? "'" : "N'") + l.Replace("'", "''") + "');" + nl); break;
        }
      }
      if (k == "html") sb.Append("</body></html>" + nl);
      if (k == "json") sb.Append("]}");
      if (k == "rtf") sb.Append("}");
      return sb.ToString();
    }

    public static void Docx(List<string[]> pages, string dst) {
      using (var w = WordprocessingDocument.Create(dst, DocumentFormat.OpenXml.WordprocessingDocumentType.Document)) {
        var body = new W.Body();
        for (int i = 0; i < pages.Count; i++) {
          if (i > 0) body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
          foreach (var l in pages[i]) body.Append(new W.Paragraph(new W.Run(new W.Text(l) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })));
        }
        w.AddMainDocumentPart().Document = new W.Document(body);
      }
    }

    public static void Xlsx(List<string[]> pages, string dst) {
      using (var x = SpreadsheetDocument.Create(dst, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook)) {
        var wb = x.AddWorkbookPart(); var sheets = new X.Sheets(); wb.Workbook = new X.Workbook(sheets);
        for (int i = 0; i < pages.Count; i++) {
          var ws = wb.AddNewPart<WorksheetPart>(); var data = new X.SheetData();
          foreach (var l in pages[i].Where(l => l.Trim() != "")) data.Append(new X.Row(Cells(l).Select(c => new X.Cell { DataType = X.CellValues.InlineString, InlineString = new X.InlineString(new X.Text(c)) })));
          ws.Worksheet = new X.Worksheet(data);
          sheets.Append(new X.Sheet { Id = wb.GetIdOfPart(ws), SheetId = (uint)(i + 1), Name = "Page " + (i + 1) });
        }
      }
    }

    const string Ns = " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
    const string Tree = "<p:cSld><p:spTree><p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";
    const string Fill = "<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>";
    static void Feed(OpenXmlPart p, string xml) { using (var s = p.GetStream(FileMode.Create)) { var b = Encoding.UTF8.GetBytes(xml); s.Write(b, 0, b.Length); } }
    static string Three(string tag, string item) => "<a:" + tag + ">" + item + item + item + "</a:" + tag + ">";

    /// <summary>One slide per page, of the page's size, holding its lines; with the master, layout and theme a presentation needs.</summary>
    public static void Pptx(List<string[]> pages, List<double[]> size, string dst) {
      using (var d = PresentationDocument.Create(dst, DocumentFormat.OpenXml.PresentationDocumentType.Presentation)) {
        var pp = d.AddPresentationPart(); var mp = pp.AddNewPart<SlideMasterPart>("rId1"); var lp = mp.AddNewPart<SlideLayoutPart>("rId1");
        lp.AddPart(mp, "rId1"); var th = mp.AddNewPart<ThemePart>("rId2"); pp.AddPart(th, "rId2");
        var clr = "dk1,lt1,dk2,lt2,accent1,accent2,accent3,accent4,accent5,accent6,hlink,folHlink".Split(',');
        Func<string, string> font = m => "<a:" + m + "Font><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:" + m + "Font>";
        Feed(th, "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"T\"><a:themeElements><a:clrScheme name=\"T\">"
          + string.Concat(clr.Select((c, i) => "<a:" + c + "><a:srgbClr val=\"" + (i % 2 == 1 && i < 4 ? "FFFFFF" : "000000") + "\"/></a:" + c + ">")) + "</a:clrScheme><a:fontScheme name=\"T\">" + font("major") + font("minor")
          + "</a:fontScheme><a:fmtScheme name=\"T\">" + Three("fillStyleLst", Fill) + Three("lnStyleLst", "<a:ln>" + Fill + "</a:ln>")
          + Three("effectStyleLst", "<a:effectStyle><a:effectLst/></a:effectStyle>") + Three("bgFillStyleLst", Fill) + "</a:fmtScheme></a:themeElements></a:theme>");
        Feed(mp, "<p:sldMaster" + Ns + ">" + Tree + "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\"" + string.Concat(clr.Skip(4).Select(c => " " + c + "=\"" + c + "\""))
          + "/><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
        Feed(lp, "<p:sldLayout" + Ns + ">" + Tree + "</p:spTree></p:cSld></p:sldLayout>");
        Func<double, long> emu = pt => Math.Min(51206400L, Math.Max(914400L, (long)(pt * 12700)));
        var ids = new StringBuilder();
        for (int i = 0; i < pages.Count; i++) {
          var sp = pp.AddNewPart<SlidePart>("rId" + (i + 3)); sp.AddPart(lp, "rId1");
          var paras = string.Concat(pages[i].Select(l => "<a:p><a:r><a:rPr lang=\"en-US\"/><a:t>" + Esc(l) + "</a:t></a:r></a:p>"));
          Feed(sp, "<p:sld" + Ns + ">" + Tree + "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Text\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\""
            + emu(size[i][0]) + "\" cy=\"" + emu(size[i][1]) + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr><p:txBody><a:bodyPr/><a:lstStyle/>"
            + (paras == "" ? "<a:p/>" : paras) + "</p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
          ids.Append("<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (i + 3) + "\"/>");
        }
        Feed(pp, "<p:presentation" + Ns + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst><p:sldIdLst>" + ids + "</p:sldIdLst><p:sldSz cx=\""
          + emu(size.Count > 0 ? size[0][0] : 612) + "\" cy=\"" + emu(size.Count > 0 ? size[0][1] : 792) + "\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
      }
    }

    /// <summary>The page images' names: the target itself for the one page of a lone source, else the target with the page number (_1, _2, ...),
    /// so that with several sources (targets x, x_2, ...) the second one's pages are x_2_1, x_2_2, ... and never the first one's x_2.</summary>
    static List<string> PageFiles(Obj o, PdfText t, string dst) => Enumerable.Range(1, t.Size.Count).Select(i => t.Size.Count == 1 && Src(o).Count == 1 ? dst : Suffix(dst, i)).ToList();

    /// <summary>Rendering is not rebuilt: one blank (white) image per page, of the page's size at PageDPI (96 when unset).</summary>
    static void Images(Obj o, PdfText t, string dst, List<string> paths) {
      int dpi = P<int>(o, "PageDPI"); if (dpi <= 0) dpi = 96;
      var f = Img(o, dst); var fmt = f == "bmp" ? System.Drawing.Imaging.ImageFormat.Bmp : f == "jpg" ? System.Drawing.Imaging.ImageFormat.Jpeg
        : f == "tif" ? System.Drawing.Imaging.ImageFormat.Tiff : f == "gif" ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Png;
      for (int i = 0; i < t.Size.Count; i++) {
        var p = PageFiles(o, t, dst)[i];
        using (var bm = new System.Drawing.Bitmap(Math.Max(1, (int)Math.Round(t.Size[i][0] * dpi / 72)), Math.Max(1, (int)Math.Round(t.Size[i][1] * dpi / 72)))) {
          using (var g = System.Drawing.Graphics.FromImage(bm)) g.Clear(System.Drawing.Color.White);
          bm.SetResolution(dpi, dpi); bm.Save(p, fmt);
        }
        paths.Add(p);
      }
    }

    /// <summary>PDF to PDF: re-saved with the TextWatermark drawn across each page; PDF/A: marked PDF/A (XMP metadata, OutputIntent) by PDFsharp.</summary>
    static void Pdf(Obj o, byte[] b, string pw, string dst, bool pdfa) {
      var d = PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Modify);
      var wm = PO(o, "TextWatermark"); var text = P<string>(wm, "Text");
      if (!string.IsNullOrEmpty(text)) {
        ConvFonts.Use();
        foreach (var pg in d.Pages)
          using (var g = XGraphics.FromPdfPage(pg)) {
            double w = pg.Width.Point, h = pg.Height.Point;
            g.TranslateTransform(w / 2, h / 2); g.RotateTransform(-P<int>(wm, "Angle"));
            g.DrawString(text, new XFont("Watermark", Math.Max(12, Math.Min(72, w / Math.Max(4, text.Length)))), PO(wm, "Color") is Obj c ? new XSolidBrush(XColor.FromArgb(P<int>(c, "Alpha"), P<int>(c, "Red"), P<int>(c, "Green"), P<int>(c, "Blue"))) : XBrushes.Gray, 0, 0, XStringFormats.Center);
          }
      }
      if (pdfa) {
        // PDFsharp's SetPdfA cannot read a ViewerPreferences it did not make, and adds an OutputIntents beside one that is there: both are made anew, the source's preferences kept.
        var cat = d.Internals.Catalog.Elements; var vp = cat.GetDictionary("/ViewerPreferences"); cat.Remove("/ViewerPreferences"); cat.Remove("/OutputIntents");
        d.SetPdfA();
        if (vp != null) foreach (var k in vp.Elements.Keys.Where(k => !d.ViewerPreferences.Elements.ContainsKey(k)).ToList()) d.ViewerPreferences.Elements[k] = vp.Elements[k];
      }
      d.Save(dst);
    }

    // PDF/A validation: a report per source of the conformance problems found in its catalog and trailer, and one result per source
    // (Compliant, its PdfType the standard checked, else ErrorsNotFixed and Pdf).
    public static void Validate(HandleRef h, int mode) {
      var o = Store.O(h); if (o == null) return; var rep = Report(Src(o), mode, P<string>(o, "Password")); var res = Sub(o, "Results", "IConversionResultsCollection");
      lock (o) o.Props["Report"] = rep;
      lock (res) { res.Items.Clear(); foreach (var n in Src(o).Select(Name)) { bool ok = Problems(rep, n) == 0; res.Items.Add(new Obj("PdfAConversionResult") { Props = { ["Source"] = n, ["Status"] = 0, ["Paths"] = new Obj("StringsArray"), ["PdfType"] = ok ? Math.Max(2, mode) : 1, ["PdfAStatus"] = ok ? 0 : 3 } }); } }
    }
    static int Problems(Obj rep, string name) => ((Obj)rep.Map[name ?? ""]).Map.Count;

    public static Obj Report(IEnumerable<object> srcs, int mode, string pw) {
      var rep = new Obj("PdfAReport"); var keys = new Obj("StringsArray"); bool encAny = false, noStructAny = false;
      rep.Props["Keys"] = keys; rep.Props["Results"] = rep; rep.Props["Mode"] = mode; rep.Props["ApplicationName"] = "DordeRo";
      var std = mode < 2 ? "PDF/A-1b" : "PDF/A-" + ((DordeRo.Plumbing.ValidationMode)mode).ToString().Substring(4);
      foreach (var s in srcs) {
        var name = Name(s) ?? ""; var r = new Obj("PdfAResult"); var rk = new Obj("StringsArray");
        r.Props["Classes"] = r; r.Props["Keys"] = rk;
        Action<string, string, string, string> problem = (cls, clause, loc, text) => {
          if (!r.Map.TryGetValue(cls, out var c)) { r.Map[cls] = c = new Obj("PdfAProblemClass"); ((Obj)c).Props["PdfAProblems"] = new Obj("PdfAProblemsCollection"); rk.Items.Add(cls); }
          var list = (Obj)((Obj)c).Props["PdfAProblems"];
          list.Items.Add(new Obj("PdfAProblem") { Props = { ["Description"] = text, ["Clause"] = clause, ["Location"] = loc, ["Section"] = cls, ["Severity"] = "Error", ["Standard"] = std } });
          ((Obj)c).Props["Count"] = list.Items.Count;
        };
        bool enc = false;
        try {
          // PDFsharp reports a file it has opened as not encrypted: PdfPig tells, or refuses it for want of its password.
          var b = Bytes(s); try { using (var p = Pig.PdfDocument.Open(b, new Pig.ParsingOptions { Password = pw ?? "" })) enc = p.IsEncrypted; } catch (Pig.Exceptions.PdfDocumentEncryptedException) { enc = true; }
          if (enc) problem("Encryption", "6.1.3", "Trailer", "The document is encrypted.");
          var d = PdfReader.Open(new MemoryStream(b), pw, PdfDocumentOpenMode.Import); var cat = d.Internals.Catalog.Elements;
          bool noStruct = !cat.ContainsKey("/StructTreeRoot");
          if (!cat.ContainsKey("/Metadata")) problem("Metadata", "6.7.2", "Catalog", "The document catalog has no XMP metadata stream.");
          if (!cat.ContainsKey("/OutputIntents")) problem("OutputIntent", "6.2.2", "Catalog", "The document has no PDF/A output intent.");
          if (noStruct && (mode == 3 || mode == 5 || mode == 8)) problem("Structure", "6.8", "Catalog", "The document has no logical structure (StructTreeRoot).");
          r.Props["MissingStructTreeRoot"] = noStruct; noStructAny |= noStruct;
        } catch (Exception e) { problem("File", "6.1", "File", "The file cannot be read as a PDF: " + e.Message); }
        r.Props["Encrypted"] = enc; encAny |= enc;
        r.Props["Count"] = r.Map.Count;
        rep.Map[name] = r; keys.Items.Add(name);
      }
      rep.Props["Count"] = rep.Map.Count; rep.Props["Encrypted"] = encAny; rep.Props["MissingStructTreeRoot"] = noStructAny;
      return rep;
    }

    /// <summary>The report as XML: compliance/results, one per source (its first attribute the file), holding a problem element per problem.</summary>
    public static void SaveReport(Obj rep, string path) {
      if (rep == null) return;
      new XElement("compliance", rep.Map.Select(r => new XElement("results", new XAttribute("file", r.Key), new XAttribute("encrypted", P<bool>((Obj)r.Value, "Encrypted")), ((Obj)r.Value).Map.SelectMany(c => ((Obj)((Obj)c.Value).Props["PdfAProblems"]).Items.Cast<Obj>()
        .Select(p => new XElement("problem", new XAttribute("class", c.Key), new XAttribute("clause", p.Props["Clause"]), new XAttribute("location", p.Props["Location"]), new XAttribute("standard", p.Props["Standard"]), p.Props["Description"])))))).Save(path);
    }
  }
}
