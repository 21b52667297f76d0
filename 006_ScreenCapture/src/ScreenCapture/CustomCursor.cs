namespace ScreenCapture;

internal static class CustomCursor
{
    /// <summary>
    /// A white crosshair on a transparent square of size pixels, each arm armLength pixels from the
    /// centre, which is the hot spot. It is written as a 32-bit .cur image, which Cursor reads.
    /// </summary>
    public static Cursor CreateWhiteCrosshair(int size, int armLength)
    {
        var centre = size / 2;
        var pixels = new int[size * size];
        for (var i = -armLength; i <= armLength; i++)
        {
            pixels[centre * size + centre + i] = unchecked((int)0xFFFFFFFF);
            pixels[(centre + i) * size + centre] = unchecked((int)0xFFFFFFFF);
        }

        var maskStride = (size + 31) / 32 * 4;
        var imageSize = 40 + size * size * 4 + maskStride * size;
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);

        // ICONDIR and its one entry: type 2 is a cursor, whose entry holds the hot spot.
        writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
        writer.Write((byte)size); writer.Write((byte)size); writer.Write((byte)0); writer.Write((byte)0);
        writer.Write((short)centre); writer.Write((short)centre);
        writer.Write(imageSize); writer.Write(6 + 16);

        // BITMAPINFOHEADER: the height counts the colour rows and the mask rows.
        writer.Write(40); writer.Write(size); writer.Write(size * 2);
        writer.Write((short)1); writer.Write((short)32); writer.Write(0);
        writer.Write(size * size * 4); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);

        // Rows go bottom-up; the AND mask is all zeros, as the alpha channel gives the shape.
        for (var y = size - 1; y >= 0; y--)
        {
            for (var x = 0; x < size; x++)
            {
                writer.Write(pixels[y * size + x]);
            }
        }
        writer.Write(new byte[maskStride * size]);

        stream.Position = 0;
        return new Cursor(stream);
    }
}
