/*
 * Pairs a step ID with a line ID; serialized as "[StepID,LineID]".
 */
namespace FlowDesigner
{
    public class RelationStep
    {
        public string StepID { get; set; }
        public string LineID { get; set; }
    }
}
