/*
 * Two small holders: ObjectTag pairs an object array with a display text that ToString returns,
 * and PageInfo records a page's RowFrom and RowTo bounds.
 */
using System;

namespace ValteZo.Print.VelraRen
{
    public class ObjectTag
    {
        string _Text;
        object[] _Object;
        public ObjectTag(object[] o, string Text)
        {
            this._Text = Text;
            this._Object = o;
        }
        public string Text
        {
            get { return _Text; }
            set { this._Text = value; }
        }
        public object[] Object
        {
            get { return _Object; }
            set { _Object = value; }
        }
        public override string ToString()
        {
            return _Text;
        }
    }
    public class PageInfo
    {
        public int RowFrom;
        public int RowTo;
    }
}
