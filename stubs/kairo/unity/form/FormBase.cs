// Stand-in for the framework's form base class: a form with an id and the Init/Update/Draw/Finish steps that forms override.
namespace kairo.unity.form
{
    public class FormBase
    {
        int id_;

        public FormBase()
        {
        }

        public FormBase(int id)
        {
            id_ = id;
        }

        public int GetId()
        {
            return id_;
        }

        /// <summary>最初の更新の前に一度呼ばれる.</summary>
        public virtual bool Init()
        {
            return true;
        }

        public virtual bool Update()
        {
            return true;
        }

        public virtual void Draw(global::kairo.unity.ui.Graphics g)
        {
        }

        /// <summary>フォームを閉じるときに呼ばれる.</summary>
        public virtual bool Finish()
        {
            return true;
        }
    }
}
