/*
 * Exercises the shared master DAOs and the user access DAOs against the fixture database, which
 * already holds what the new-company wizard saved, such as the main company branch and the message
 * texts. The first test numbers branches, nationalities and templates, finds them by code and
 * name, and rewrites a stored message. The second test saves a user, a menu node with one form
 * menu under it, and the user's menu rows, then reads the permissions back for that user.
 */
using System.Linq;
using Data;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.UserAccess;
using Data.VO.Commons;
using Data.VO.UserAccess;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The shared masters (branches, nationalities, templates, messages) and the user access
    /// records (menus and user menus) saved and queried through their own DAOs.
    /// </summary>
    public class CommonsDaoTests : IClassFixture<TestDatabase>
    {
        public CommonsDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void MastersAreNumberedAndFoundByCodeAndName()
        {
            // The branch is saved with Number 2. The session is then cleared, so getLastNumber
            // reads the stored rows and gives 3.
            var branchDAO = new BranchDAO();
            branchDAO.Persist(new BranchVO { Code = "B2", Number = 2, Type = BranchVO.Types.Branch, LocalName = "فرع جدة", EnglishName = "Jeddah" });
            RepositoryBase.SessionClear();
            Assert.Equal(3, branchDAO.getLastNumber());
            // GetBy matches a part of the name together with a branch type, so the same text with
            // the Company type finds nothing.
            Assert.Equal("B2", branchDAO.GetBy("Jed", BranchVO.Types.Branch).Single().Code);
            Assert.Empty(branchDAO.GetBy("Jed", BranchVO.Types.Company));
            // The company the new-company wizard saved.
            Assert.Equal("Company", branchDAO.GetMainBranch().EnglishName);

            var nationalityDAO = new NationalityDAO();
            Assert.Equal(1, nationalityDAO.getLastNumber());
            // GetNewByName saves a nationality the first time it is asked. The second call returns
            // the same instance, which is why the next number moves only from 1 to 2.
            var saudi = nationalityDAO.GetNewByName("سعودي", "Saudi");
            Assert.Same(saudi, nationalityDAO.GetNewByName("سعودي", "Saudi"));
            Assert.Equal(2, nationalityDAO.getLastNumber());
            Assert.True(nationalityDAO.IsExistName(new NationalityVO { LocalName = "سعودي" }));
            Assert.Single(nationalityDAO.GetAllNationality("Sau"));

            var templateDAO = new TemplateDAO();
            // The template's number comes from GetLastNumber. GetByKind keeps to the kind asked,
            // so the WhatsApp kind finds nothing.
            templateDAO.Persist(new TemplateVO { Code = "1", Number = templateDAO.GetLastNumber(), Kind = TemplateVO.Kinds.SMS, LocalName = "Welcome {0}" });
            Assert.Single(templateDAO.GetByKind("Welcome", TemplateVO.Kinds.SMS));
            Assert.Empty(templateDAO.GetByKind("Welcome", TemplateVO.Kinds.WhatsApp));
            Assert.True(templateDAO.IsExistCode(new TemplateVO { Code = "1", Kind = TemplateVO.Kinds.SMS }));
            Assert.Equal(2, templateDAO.GetLastNumber());

            // The wizard stored the message texts: isNumerExist asks UpdateMessages to store a
            // number only while it is not stored. A message keeps one row per number; saving the
            // number again updates its texts.
            var messageDAO = new MessageDAO();
            // Number 1, already stored by the wizard, gives false, and the unused 9999 gives true.
            Assert.Equal(new[] { false, true }, new[] { messageDAO.isNumerExist(1), messageDAO.isNumerExist(9999) });
            // Number 1 is saved again with new texts. With RightToLeft false, the English text is
            // the one GetMessage is expected to return.
            messageDAO.Persist(new MessageVO { Number = 1, LocalName = "موجود سلفا", EnglishName = "this code is exist" });
            Assert.Equal("this code is exist", messageDAO.GetMessage(1));
        }

        [Fact]
        public void UserMenusFollowTheirMenusAndUser()
        {
            var user = new UserVO { UserName = "u1", Password = "1", Code = "1", Number = 1, LocalName = "مستخدم", UserType = UserVO.UserTypes.User };
            new UserDAO().Persist(user);

            var menuDAO = new MenuDAO();
            // Each menu takes getLastNumber before its save, so the node gets 1 and the form 2.
            // The form links to the node through Parent, which lets GetChildren find it.
            var node = new MenuVO { Number = menuDAO.getLastNumber(), MenuType = MenuVO.MenuTypes.Node, FormID = "Accounts", EnglishName = "Accounts" };
            menuDAO.Persist(node);
            var form = new MenuVO { Number = menuDAO.getLastNumber(), MenuType = MenuVO.MenuTypes.Form, FormID = "frmCurrencyIndex", EnglishName = "Currencies", Parent = node };
            menuDAO.Persist(form);
            Assert.Equal(3, menuDAO.getLastNumber());
            Assert.Equal(form.Id, menuDAO.GetMenu("frmCurrencyIndex").Id);
            Assert.Equal(form.Id, menuDAO.GetChildren(node).Single().Id);
            // This GetMenu overload matches a part of the name within a menu type, whereas the one
            // above matches a FormID exactly.
            Assert.Single(menuDAO.GetMenu("Curr", MenuVO.MenuTypes.Form));

            var userMenuDAO = new UserMenuDAO();
            // The node row is shown and allows viewing. The form row is hidden and allows adding
            // and editing.
            userMenuDAO.Persist(new UserMenuVO { UserCurrent = user, Menu = node, IsShow = true, AllowView = true });
            userMenuDAO.Persist(new UserMenuVO { UserCurrent = user, Menu = form, IsShow = false, AllowAdd = true, AllowEdit = true });
            RepositoryBase.SessionClear();
            // GetMenuItems returns both rows. GetMenu returns only the node, the row saved with
            // IsShow true.
            Assert.Equal(2, userMenuDAO.GetMenuItems(user).Count);
            Assert.Equal("Accounts", userMenuDAO.GetMenu(user).Single().FormID);

            // GetCurrentUserMenuFor reads the static current user, so that user is set before the
            // call.
            AppBaseEntity.UserCurrentStatic = user;
            var allowed = userMenuDAO.GetCurrentUserMenuFor("frmCurrencyIndex");
            Assert.True(allowed.AllowAdd);
            Assert.True(allowed.AllowEdit);
            // AllowDelete was never set on the form row, so it reads false.
            Assert.False(allowed.AllowDelete);

            // A tab with no row saved for the user takes the default its caller gives.
            Assert.True(new FDM.FDMBase().GetUserFormTabStatus("frmPost", user.Id, "frmInvoicePost"));
            Assert.False(new UserDAO().GetUserFormTabStatus("ReportUserFilter", user.Id, "frmInvoicePost", false));
        }
    }
}
