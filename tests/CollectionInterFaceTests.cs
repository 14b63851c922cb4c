using CollectionInterFace.Entity.V1;
using Xunit;

namespace Tests
{
    public class CollectionInterFaceTests
    {
        [Fact]
        public void RuleAdvanced_DeleteNameSpace_and_ReplaceOx00_are_two_settings()
        {
            RuleAdvancedEntity etAdvanced = new RuleAdvancedEntity();
            etAdvanced.IsDeleteNameSpace = true;
            Assert.False(etAdvanced.IsReplaceOx00to0x20);
            etAdvanced.IsReplaceOx00to0x20 = true;
            etAdvanced.IsDeleteNameSpace = false;
            Assert.True(etAdvanced.IsReplaceOx00to0x20);
        }

        [Fact]
        public void RuleFile_InitEntity_carries_the_rule_files_own_settings()
        {
            RuleFileEntity etRuleFile = new RuleFileEntity();
            InitEntity etInit = etRuleFile.getInitEntity();
            etInit.etRuleOtherInfo.iEstimate_PageDataCount = 30;
            etInit.etRuleAdvancedEntity.ISpeedLevel = 2;
            Assert.Equal(30, etRuleFile.etRuleOther.iEstimate_PageDataCount);
            Assert.Equal(2, etRuleFile.etRuleAdvanced.ISpeedLevel);
        }
    }
}
