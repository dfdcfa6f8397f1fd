/* Stand-in for Transformer.dll, the maker's Windows-native ECG file converter (imported by
 * IXSANIX.Core.AccessFile and IXSANIX.Core.Scan). No converter exists here: each call converts nothing, leaves the
 * files as they are and answers 255, the nonzero "not converted" code that the callers' error
 * handling (IXSANIX.Core.UI's FileTransformerOutput) gives when the conversion fails. */
unsigned int UpdateXMLToDAT110(const void *datSrc, const void *xmlSrc, const void *datDest,
                               const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int UpdateIxsanixXml(const void *xmlFile)
{
    return 255;
}

/* The conversions that IXSANIX.Core.UI (FileTransformerOutput, Common) asks for: likewise nothing is
 * converted and 255 is answered. */
unsigned int ConvertSCPFromDAT110(const void *dest, const void *datSrc, const void *xmlSrc,
                                  const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int ConvertDicomFromDAT110(const void *dest, const void *datSrc, const void *xmlSrc,
                                    const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int ConvertEncapsulatedPDFDicomFromDAT110(const void *dest, const void *pdfFile,
                                                   const void *datSrc, const void *xmlSrc,
                                                   const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int ConvertXmlFDAFromDAT110(const void *dest, const void *datSrc, const void *xmlSrc,
                                     const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int ConvertXMLFromDAT(const void *srcFile, const void *xmlFile, const void *datFile,
                               const void *reserved)
{
    return 255;
}

unsigned int MergeChannelData(const void *mergeInfo, const void *datFile, const void *xmlFile,
                              const void *reserved)
{
    return 255;
}
