using System;

namespace DataAccess
{
    /// <summary>
    /// 所有实体类的基类
    /// </summary>
    [Serializable]
    public class BaseModal
    {
    }
}
