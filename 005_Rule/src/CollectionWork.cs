/*
 * Constructor for the rule class, which hands the host's main object to the kernel base class.
 */
using CollectionInterFace.InterFace.V1;
using CollectionInterFace.Entity.V1;
using CollectionInterFace.InterFace.Kernel.V1;
using HtmlAgilityPack;

namespace Rule
{
  public partial class CollectionWork : MainKernel_V1, RuleInterFace_V1
{
   public  CollectionWork(MainInterFace_V1 theMainObject): base(theMainObject)
{
}

}
}
