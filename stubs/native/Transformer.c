/* Stand-in for Transformer.dll, the maker's Windows-native ECG file converter (imported by
 * 007 AccessFile and 017 Scan). No converter exists here: each call converts nothing, leaves the
 * files as they are and answers 255, the nonzero "not converted" code that the callers' error
 * handling (019 FileTransformerOutput) gives when the conversion fails. */
unsigned int UpdateXMLToDAT110(const void *datSrc, const void *xmlSrc, const void *datDest,
                               const void *adjustment, const void *encryptText)
{
    return 255;
}

unsigned int UpdateIxsanixXml(const void *xmlFile)
{
    return 255;
}
