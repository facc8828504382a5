using UnityEngine;


/// <summary>
/// Start builds a Customize that forwards Update and trigger events to the ice or fire logic chosen
/// by towerType.
/// </summary>
public class Tower : MonoBehaviour
{
    public enum TowerType
    { IceTower, FireTower }
    public bool canSlow;
    public float maxSlowTime ;
    public float slowTime;
    public float abilityCoolDown; //This will be initialized to whatever the max cool down is, and will reset every time the tower shoots the projectile thing
    public float maxAbilityCoolDown;
    public GameObject projectile;
    public Tower instance;
    public TowerType towerType;

    Customize tower;
    void Start()
    {
        instance = this;
        // instance is passed so the helper reads this tower's Inspector values and shoots from
        // this tower's position.
        tower = new Customize(towerType, instance);
    }


    // Update is called once per frame
    void Update()
    {
        tower.Update();
    }

    private void OnTriggerEnter(Collider other)
    {
        tower.HandleTriggerEnter(other);
    }


    public void ShootProjectile()
    {
        Instantiate(projectile, transform.position, Quaternion.identity);
    }
}

/// <summary>
/// Only the field that matches towerType is created, so the other stays null and is never called.
/// </summary>
public class Customize : Tower
{
    TowerType towerType; //default type is id = 0 (ice)
    IceTower ice;
    FireTower fire;

    public Customize(TowerType towerType, Tower baseTower)
    {
        this.towerType = towerType;
        CreateTower(this.towerType, baseTower);
    }


    public void CreateTower(TowerType tType, Tower baseTower)
    {
        switch(tType)
        {
            case TowerType.IceTower:
                ice = new IceTower(baseTower);
                break;
            case TowerType.FireTower:
                fire = new FireTower(baseTower);
                break;
        }
    }

    public void Update()
    {
        switch (towerType) // I need this becuase instances of these towers are gonna be different and will have  different values (how long the slow will last for example)
        {                   //so it needs to know what object to get those values from
            case TowerType.IceTower: // I need to caache these values into a thing that will never change (instance), so i need to pass in that instance 
                ice.UpdateThisTower(); // I need to cache it because changes to  the values in constructor will then also affect the instance and break the code, so i need to create a copy
                break;             // of it to use for myself, and thats what cachedinstance is 
            case TowerType.FireTower:
                fire.UpdateThisTower();
                break;
        }
    }

    public void HandleTriggerEnter(Collider other)
    {
        switch (towerType)
        {
            case TowerType.IceTower:
                ice.TriggerEntered(other);
                break;
            case TowerType.FireTower:
                fire.TriggerEntered(other);
                break;
        }
    }
}

public class IceTower : Tower
{


    public IceTower(Tower baseTower) // this gets passed in the instance, so that we can cache its original stats into the localcopy (soo we dont seriously change the stats
    {
        instance = baseTower; // this gets set to the tower that the player has selected
        maxAbilityCoolDown = instance.maxAbilityCoolDown;
        abilityCoolDown = instance.maxAbilityCoolDown;
        projectile = instance.projectile;
        maxSlowTime = instance.maxSlowTime;


    }

    public void UpdateThisTower()
    {
        
        // Counts down in scaled time, so it stops while Time.timeScale is 0. On reaching zero it
        // freezes once and restarts from maxSlowTime.
        slowTime -= Time.deltaTime;
        if (slowTime <= 0)
        {
            FreezeUnit();
            slowTime = maxSlowTime;
        }
    }

    public void FreezeUnit()
    {
        Debug.Log("Unit Froze");
    }

    public void TriggerEntered(Collider col)
    {
        Debug.Log("triggered");
    }
}

public class FireTower : Tower
{
    public FireTower(Tower baseTower) // the passed in instance for fire tower, so that we can cache its original stats into the localcopy (soo we dont seriously change the stats
    {
        instance = baseTower; // this gets set to the tower that the player has selected
        maxAbilityCoolDown = instance.maxAbilityCoolDown;
        // Both counters start full, so the first shot comes one whole cooldown after creation.
        abilityCoolDown = instance.maxAbilityCoolDown;
        projectile = baseTower.projectile;
    }
    public void UpdateThisTower()
    {

        // Any overshoot below zero is dropped. With a max of 2 and 0.3-second frames, shots land
        // at 2.1 s, 4.2 s and 6.3 s.
        abilityCoolDown -= Time.deltaTime;
        if (abilityCoolDown <= 0)
        {
            // The projectile spawns from the scene tower, so it appears at the placed tower's
            // position.
            instance.ShootProjectile();
            abilityCoolDown = maxAbilityCoolDown;
        }
    }
    public void TriggerEntered(Collider col)
    {
    }
}
