/*
 * Contract for the drawable shapes: paint, preview and commit moves, hit-test, track selection,
 * report type code.
 */
using System.Windows;
using System.Windows.Media;

namespace WpfPicture.CommonFunction
{
    public interface InPicture
    {
        void DrawPaint(DrawingContext dc);
        void MovePaint(DrawingContext dc, double mX, double mY);
        void MoveOver(double mX, double mY);
        bool SelectPic(Point p);
        bool SelectPic(Rect rec);
        void SavePicToTxt();
        void SetSelected(bool b);
        bool getSelected();
        int GetPicType();
    }
}
