namespace ScreenCapture;

internal static class CustomCursor
{
    /// <summary>
    /// A white crosshair on a transparent square of size pixels, each arm armLength pixels from the
    /// centre, which is the hot spot. It is written as a monochrome .cur image, which Cursor reads.
    /// </summary>
    public static Cursor CreateWhiteCrosshair(int size, int armLength)
    {
        var centre = size / 2;
        var stride = (size + 31) / 32 * 4;
        var white = new byte[stride * size];
        var transparent = Enumerable.Repeat((byte)0xFF, stride * size).ToArray();

        // Rows go bottom-up; a white pixel has its colour bit set and its mask bit cleared.
        void SetWhite(int x, int y)
        {
            var index = (size - 1 - y) * stride + x / 8;
            var bit = (byte)(0x80 >> (x % 8));
            white[index] |= bit;
            transparent[index] &= (byte)~bit;
        }

        for (var i = -armLength; i <= armLength; i++)
        {
            SetWhite(centre + i, centre);
            SetWhite(centre, centre + i);
        }

        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);

        // ICONDIR and its one entry: type 2 is a cursor, whose entry holds the hot spot.
        writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
        writer.Write((byte)size); writer.Write((byte)size); writer.Write((byte)2); writer.Write((byte)0);
        writer.Write((short)centre); writer.Write((short)centre);
        writer.Write(40 + 8 + white.Length + transparent.Length); writer.Write(6 + 16);

        // BITMAPINFOHEADER (the height counts the colour rows and the mask rows), then the
        // black and white palette, the colour bits and the mask bits.
        writer.Write(40); writer.Write(size); writer.Write(size * 2);
        writer.Write((short)1); writer.Write((short)1); writer.Write(0);
        writer.Write(white.Length + transparent.Length); writer.Write(0); writer.Write(0); writer.Write(2); writer.Write(0);
        writer.Write(0x00000000); writer.Write(0x00FFFFFF);
        writer.Write(white);
        writer.Write(transparent);

        stream.Position = 0;
        return new Cursor(stream);
    }
}
