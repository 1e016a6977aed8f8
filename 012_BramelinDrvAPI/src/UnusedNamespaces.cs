// Namespaces that the files name in using directives but take no type from (libraries of the
// vendor that are not part of this product's build). Declared empty so the directives resolve.
namespace BramelinDrvAPI.APIData { }
namespace Talterix.BramelinLib { }
namespace Talterix.BramelinDrvServer { }
namespace Talterix.BramelinDrvServer.Const { }
namespace BPOS.Lib { }
namespace BramelinDrv.Guard { }
namespace BramelinDrv.Pos { }
namespace BramelinDrv.Tran { }
namespace BramelinDrv.Commands { }
namespace BramelinDrv.BramelinObject { }
namespace BramelinDrv.BramelinObject.Chdu { }
