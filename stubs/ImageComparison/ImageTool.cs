// Stand-in for the XnaFan.ImageComparison library, which no package registry here serves:
// only the member that the Tracing Test calls, written from its use.
using System;
using System.Drawing;

namespace XnaFan.ImageComparison
{
    public static class ImageTool
    {
        private const int GridSize = 16;

        // Fraction of the cells of a 16 x 16 grey grid whose grey levels differ by more than threshold: 0 = alike, 1 = all differ.
        public static float GetPercentageDifference(string image1Path, string image2Path, byte threshold)
        {
            float[,] grid1 = GetGreyGrid(image1Path);
            float[,] grid2 = GetGreyGrid(image2Path);
            int differing = 0;
            for (int row = 0; row < GridSize; row++)
            {
                for (int column = 0; column < GridSize; column++)
                {
                    if (Math.Abs(grid1[row, column] - grid2[row, column]) > threshold)
                    {
                        differing++;
                    }
                }
            }
            return (float)differing / (GridSize * GridSize);
        }

        // Mean grey level (0 to 255) of each cell; the file is released on return.
        private static float[,] GetGreyGrid(string imagePath)
        {
            float[,] grid = new float[GridSize, GridSize];
            using (Bitmap bitmap = new Bitmap(imagePath))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        Color color = bitmap.GetPixel(x, y);
                        grid[y * GridSize / bitmap.Height, x * GridSize / bitmap.Width] += (color.R + color.G + color.B) / 3f;
                    }
                }
                float pixelsPerCell = (float)bitmap.Width * bitmap.Height / (GridSize * GridSize);
                for (int row = 0; row < GridSize; row++)
                {
                    for (int column = 0; column < GridSize; column++)
                    {
                        grid[row, column] /= pixelsPerCell;
                    }
                }
            }
            return grid;
        }
    }
}
