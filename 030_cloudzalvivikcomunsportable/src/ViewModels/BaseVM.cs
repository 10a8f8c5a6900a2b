/*
 * Empty base class for view models.
 */
namespace cloud.zalvivik.comuns.portable.ViewModels
{
    public class BaseVM
    {
        #region 构造方法
        public BaseVM() { }
        #endregion
    }
}
