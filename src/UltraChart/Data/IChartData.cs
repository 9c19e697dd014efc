/*
 * Declares the row-and-column data contract that IColorModel.SetData binds to and that each ILayer
 * exposes through ChartData: counts, cell values in several forms, labels, and overall, per-row
 * and per-column extremes.
 */
namespace Infragistics.UltraChart.Data
{
    /// <summary>
    /// Default interface for row/column chart data
    /// </summary>
    public interface IChartData
    {
        int GetRowCount();
        int GetColumnCount();

        double GetDataMax();
        double GetDataMin();

        /// <summary>
        /// Three views of the cell at one row and column: as a double, a string and an object.
        /// </summary>
        double GetValue(int row, int column);
        string GetStringValue(int row, int column);
        object GetObjectValue(int row, int column);
        
        object GetRowLabel(int row);
        object GetColumnLabel(int column);

        void SetRowLabelsColumn(int column);
        int GetRowLabelsColumn();
        void SetUseRowLabels(bool use);
        bool GetUseRowLabels();

        double GetDataMaxColumn(int column);
        double GetDataMinColumn(int column);
        double GetDataMaxRow(int row);
        double GetDataMinRow(int row);

        bool IsColumnNumeric(int column);
        bool IsColumnDateTime(int column);
        bool IsColumnString(int column);
        /// <summary>
        /// Overload that also takes a row, so a single cell is tested instead of a whole column.
        /// </summary>
        bool IsColumnNumeric(int row, int column);
    }
}
