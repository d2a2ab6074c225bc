namespace AUDINT003Interface
{
    /// <summary>
    /// Lowest and highest voltage a supply rail may be set to from the supply text boxes.
    /// </summary>
    public class SupplyLimit
    {
        public double min;
        public double max;

        public SupplyLimit(double min, double max)
        {
            this.min = min;
            this.max = max;
        }
    }

    /// <summary>
    /// Limits of the board's six adjustable rails. The defaults are the range a supply byte can
    /// carry (volts times 50); a program for one amplifier narrows them, e.g. DVDD.max = 1.89.
    /// </summary>
    public class SupplyLimits
    {
        public SupplyLimit AVDD = new SupplyLimit(0, 5.1);
        public SupplyLimit DVDD = new SupplyLimit(0, 5.1);
        public SupplyLimit DVDDIO = new SupplyLimit(0, 5.1);
        public SupplyLimit HPVDD = new SupplyLimit(0, 5.1);
        public SupplyLimit I2CVDD = new SupplyLimit(0, 5.1);
        public SupplyLimit IOVDD = new SupplyLimit(0, 5.1);
    }
}
