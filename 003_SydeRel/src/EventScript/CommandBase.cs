/*
 * Base for script commands. Start, Update and Dispose are the public entry points, and each only
 * forwards to a protected Do hook. Subclasses override those hooks and leave the outer calls
 * unchanged.
 */
using System;

namespace SydeRel.EventScript
{
    public abstract class CommandBase : IDisposable, ICommand
    {
        protected CommandBase()
        {;}

        // ========================================
        // ■プロパティ
        //-------------------------------------------------
        
        /// <summary>
        /// 終了フラグ
        /// </summary>
        public virtual bool IsEnd
        {
            // The default is true, and the setter discards its value, so a command that does not
            // override IsEnd finishes as soon as it starts and the controller moves past it in the
            // same call.
            get { return true; }
            protected set {;}
        }

        // ========================================
        // ■開始処理
        //-------------------------------------------------

        /// <summary>
        /// 開始処理
        /// </summary>
        public virtual void Start()
        { DoStart(); }

        /// <summary>
        /// 開始処理
        /// </summary>
        protected virtual void DoStart()
        {;}

        // ========================================
        // ■更新処理
        //-------------------------------------------------

        /// <summary>
        /// 更新処理
        /// </summary>
        public virtual void Update()
        { DoUpdate(); }

        /// <summary>
        /// 更新処理
        /// </summary>
        protected virtual void DoUpdate()
        {;}
        
        // ========================================
        // ■終了処理
        //-------------------------------------------------

        /// <summary>
        /// 破棄処理
        /// </summary>
        public virtual void Dispose()
        { DoDispose(); }

        /// <summary>
        /// 破棄処理
        /// </summary>
        protected virtual void DoDispose()
        {;}
    }
}
