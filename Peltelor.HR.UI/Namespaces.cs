// Namespaces the module files import without using anything in them.
namespace Peltelor.Common.Studio { }
namespace Peltelor.Common.Querying { }
namespace Peltelor.Common.Permissions { }
namespace Peltelor.Common.Services.DataConvert { }
namespace Peltelor.Common.UI.Utils { }
namespace Peltelor.Common.ExDataExchange { }
namespace Peltelor.Common.UI.ExDataExchange { }
namespace Peltelor.HR.Business { }
namespace Peltelor.HR.UI.Utils { }
namespace Peltelor.HR.UI.Common { }
namespace Peltelor.HR.CommonUI { }
