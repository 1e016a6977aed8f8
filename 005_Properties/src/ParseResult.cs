/*
 * Holds the outcome of a hex parse: the byte list and whether every token was valid. ToString
 * decodes the bytes as UTF-8 text.
 */
using System.Collections.Generic;

internal sealed class ParseResult {
  private readonly List<byte> data;

  private readonly bool isHexFormat;

  public ParseResult(List<byte> pData, bool isHexFormat) {
        this.data = pData;
        this.isHexFormat = isHexFormat;
    }

    public List<byte> GetBytes() {
        return this.data;
    }

    public bool IsValid() {
        return this.isHexFormat;
    }

    public override string ToString() {
        return ByteConverter.BytesToText(this.GetBytes());
    }
}
