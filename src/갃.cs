using UnityEngine;

/// <summary>
/// The desktop's icon grid: columns x rows square cells whose bottom-left corner is (x, y). Each
/// cell holds the kind of icon placed in it (1 Terminal, 2 MiniGame, 3 ErrorWindow, 4 text file),
/// 0 meaning free.
/// </summary>
public class 갃
{
    private float x;
    private float y;
    private float cellSize;
    private int[,] cells;

    public 갃(float x, float y, int columns, int rows, float cellSize)
    {
        this.x = x;
        this.y = y;
        this.cellSize = cellSize;
        cells = new int[columns, rows];
    }

    /// <summary>
    /// Puts one icon in the next free cell, down each column from the top-left, and has gm make it.
    /// When every cell is taken, no icon is made.
    /// </summary>
    public void 갨(int kind, GameObject prefab, GameObject text, GridManagement gm, string name)
    {
        for (int column = 0; column < cells.GetLength(0); column++)
        {
            for (int row = cells.GetLength(1) - 1; row >= 0; row--)
            {
                if (cells[column, row] == 0)
                {
                    cells[column, row] = kind;
                    gm.CreateIcon(x + column * cellSize, y + row * cellSize, cellSize, prefab, text, name);
                    return;
                }
            }
        }
    }
}
