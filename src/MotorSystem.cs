using System.Collections.Generic;

/// <summary>The boats owned (MotorData; have counts copies). The boat in use starts owned.</summary>
public class MotorSystem : Singleton<MotorSystem>
{
    private List<MotorData> m_data = SystemTools.SystemTools.Load("MotorData",
        new List<MotorData> { new MotorData(Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor(), 1) });

    public motorboat GetMotorInfo(int motorId)
    {
        return ReadXml.Instance.m_motorboat[motorId];
    }

    /// <summary>Adds a copy of the boat.</summary>
    public void AddMotor(int motorId)
    {
        SystemTools.SystemTools.FindOrAdd(m_data, m => m.motor_id == motorId, () => new MotorData(motorId)).have++;
        SystemTools.SystemTools.Save("MotorData", m_data);
    }

    /// <summary>The boat building's sign: an owned boat other than the one in use.</summary>
    public bool ShowSign()
    {
        int usingMotor = Singleton<PlayerInfoSystem>.GetInstance().GetUsingMotor();
        return m_data.Exists(m => m.have > 0 && m.motor_id != usingMotor);
    }
}
