using System;

namespace ValteZo.Print.VelraRen
{
    public delegate void GridDrawCellValueHandle(DrawCellEvent e);

    /// <summary>
    /// Raised by the grid before it prints a cell that has an ID. Cancel skips the cell;
    /// NoPrintData draws the fill and border but not the text; Cell.HandledDrawText replaces the
    /// text.
    /// </summary>
    public class DrawCellEvent : EventArgs
    {
        public DrawCellEvent(Cell cell)
        {
            this.Cell = cell;
        }

        public Cell Cell { get; private set; }

        public bool Cancel { get; set; }

        public bool NoPrintData { get; set; }
    }
}
