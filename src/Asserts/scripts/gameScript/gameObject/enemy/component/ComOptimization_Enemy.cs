/*
 * Throttles the enemy's visibility check. Each loop advances a counter, and every eleventh loop
 * hands the host model to the shared OptManager with a distance of 200.
 */
using Asserts.scripts.gameScript.gameObject.baseComponent;
using gameScript.manager;
using UnityEngine;
namespace Asserts.scripts.gameScript.gameObject.enemy.component {
    public class ComOptimization_Enemy : ComOptimization {
	    private int  detectTimeCache;
	    private readonly int detectTime = 10;

	    private readonly int notVisiableDistance = 200;
	    protected Enemy enemy => (Enemy)host;

        public override void init() {
            base.init();
        }
	    //生成地面的敌人 ... 开始隐藏起来提升运算速度 ... 当超出一定范围的时候关闭 ...
	    //存在问题是新增逻辑需要手动保证可见性
	    public override void loop() {
		    base.loop();
		    detectTimeCache++;
		    // The counter must exceed 10, so this fires once per 11 loops and then restarts from
		    // zero.
		    if (detectTimeCache > detectTime) {
			    detectTimeCache = 0;
			    gameManager.OptManager.notVisibleOpt(host.model,notVisiableDistance);
		    }
	    }
    }
}
